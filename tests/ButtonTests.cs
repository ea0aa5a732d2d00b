// The small buttons: sound toggle, button sounds, press effect, close, more games, corner anchors.
using UnityEngine;
using Xunit;
using static Scene;

public class ButtonTests
{
	/// <summary>
	/// xUnit makes a new instance for each test, so New runs before every one of them.
	/// </summary>
	public ButtonTests() => New();

	/// <summary>
	/// Collider2D defaults to 1 by 1, so buttons placed 3 apart never catch each other's taps.
	/// </summary>
	static GameObject Button(string name, float x) => Make(name, null, null, x, 0).With<Collider2D>().With<SpriteRenderer>();

	[Fact]
	public void SoundButtonPausesAllSoundAcrossScenes()
	{
		GameObject music = Button("music", 4).With<btn_sound>();
		// Because it is kept, the same button and its script survive the load to dressup_trex and
		// are tapped again there.
		Object.DontDestroyOnLoad(music);
		GameObject next = Button("next_choitrex", 0).With<Load_buttonScenes>();
		Engine.Step();
		Tap(music);
		Engine.Run(0.2f);
		Assert.True(AudioListener.pause);
		Assert.Equal(0.3f, music.Alpha(), 3);
		Tap(next);
		LoadsIn(0.5f, "dressup_trex");
		Camera();
		Engine.Step();
		Assert.True(AudioListener.pause);
		Tap(music);
		Engine.Run(0.2f);
		Assert.False(AudioListener.pause);
		Assert.Equal(1, music.Alpha(), 3);
	}

	[Fact]
	public void ButtonSoundsPlayAtOnceOrAfterTheirDelay()
	{
		GameObject nhacnut = Make("nhacnut").With<AudioSource>();
		GameObject now = Button("now", -3).With<chaynhac_button>();
		GameObject soon = Button("soon", 0).With<AudioSource>().With<load_nhac>();
		GameObject later = Button("later", 3).With<AudioSource>().With<load_nhac2>();
		Engine.Step();
		Tap(now);
		Assert.True(nhacnut.Playing());
		Tap(soon);
		Tap(later);
		// Run(0.28f) is 14 frames, so the Step after it is the 15th since the tap, 0.3 s. later is
		// checked the same way at frames 99 and 100, 2 s.
		Engine.Run(0.28f);
		Assert.False(soon.Playing());
		Engine.Step();
		Assert.True(soon.Playing());
		Engine.Run(1.68f);
		Assert.False(later.Playing());
		Engine.Step();
		Assert.True(later.Playing());
	}

	[Fact]
	public void PressedButtonPopsBackToItsOwnSize()
	{
		GameObject button = Button("button", 0).With<hieuung_button>();
		button.transform.localScale = new Vector3(2, 2, 1);
		Engine.Step();
		Tap(button);
		// 0.5 is a quarter of the button's own scale of 2, and 1.25 five frames later is halfway
		// back. The second tap mid-pop must still end at 2, not at the scale the button had then.
		Assert.Equal(0.5f, button.transform.localScale.x);
		Engine.Run(0.1f);
		Assert.Equal(1.25f, button.transform.localScale.x, 3);
		Tap(button);
		Engine.Run(0.2f);
		Assert.Equal(new Vector3(2, 2, 1), button.transform.localScale);
	}

	[Fact]
	public void CloseHidesTheAd()
	{
		GameObject ad = Make("www", null, null, 5, 5);
		GameObject close = Button("close", 0).With<close_ads>();
		Engine.Step();
		Tap(close);
		Assert.False(ad.activeSelf);
	}

	[Fact]
	public void MoreGamesOpensTheUrlForAndroid()
	{
		GameObject more = Button("more", 0).With<more>();
		Engine.Step();
		Tap(more);
		Engine.Run(0.1f);
		Tap(more);
		// Run(0.38f) is 19 frames, so the URL appears on the 20th frame after the second tap,
		// which is the 25th after the first.
		Engine.Run(0.38f);
		Assert.Null(Application.openedURL);
		Engine.Step();
		Assert.Equal("http://redirect.example/moregames&device=UNITY_ANDROID", Application.openedURL);
		Assert.Equal(new Vector3(1, 1, 1), more.transform.localScale);
	}

	[Fact]
	public void CornerAnchorsFollowTheCamera()
	{
		GameObject left = Make("left").With<marginTopLeft>(m => (m.marginTop, m.marginLeft) = (1, 2));
		GameObject right = Make("right").With<marginTopRight>(m => (m.marginTop, m.marginRight) = (1, 1));
		// This is half the view width for orthographicSize 5 at 1024 by 768, about 6.667. The top
		// edge is camera y plus 5, so a top margin of 1 gives y 4, or 5 once the camera moves up
		// by 1.
		float halfWidth = 5f * 1024 / 768;
		Engine.Step();
		Assert.Equal(-halfWidth + 2, left.transform.position.x, 3);
		Assert.Equal(4, left.transform.position.y, 3);
		Assert.Equal(halfWidth - 1, right.transform.position.x, 3);
		Assert.Equal(4, right.transform.position.y, 3);
		UnityEngine.Camera.main.transform.position = new Vector3(1, 1, -10);
		marginTopLeft.zooming = true;
		Engine.Step();
		Assert.Equal(4, left.transform.position.y, 3);
		Assert.Equal(5, right.transform.position.y, 3);
		// zooming is static, shared by every marginTopLeft, so the test sets it back; while it was
		// true, left kept its old y.
		marginTopLeft.zooming = false;
		Engine.Step();
		Assert.Equal(5, left.transform.position.y, 3);
	}
}

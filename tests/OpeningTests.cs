// The intro and Scene1's opening: logo, "play", the egg and the start button.
using UnityEngine;
using Xunit;
using static Scene;

/// <summary>
/// Checks the intro and Scene1 opening scripts frame by frame: the logo shrinking, the play button
/// loading Scene1, the egg hatching and the start button. The egg and start-button tests run twice.
/// The second pass calls New and sets load_level.kt, and then expects the egg not to hatch and the
/// choice to show at once.
/// </summary>
public class OpeningTests
{
	public OpeningTests() => New();

	[Fact]
	public void LogoShrinksOverTwoSecondsThenStartsItsAnimator()
	{
		// The animator starts off. The scale must still be above 0.7 at 2 s, and on the next frame
		// it reaches 0.7 and the animator is enabled.
		GameObject logo = Make("logo").With<Animator>(a => a.enabled = false).With<load_logo>();
		Engine.Run(2);
		Assert.True(logo.transform.localScale.x > 0.7f);
		Assert.False(logo.Get<Animator>().enabled);
		Engine.Step();
		Assert.Equal(0.7f, logo.transform.localScale.x);
		Assert.True(logo.Get<Animator>().enabled);
	}

	[Fact]
	public void PlayLoadsScene1KeepingTheMusic()
	{
		Make("music").With<AudioSource>();
		Make("nhacnen1").With<AudioSource>();
		Make("logo", null, null, 0, 3);
		// After the tap the collider is off, so the button can't be tapped again. music and
		// nhacnen1 survive the load, while logo and play are gone.
		GameObject play = Make("play").With<Collider2D>().With<AudioSource>().With<Load_buttonScenes>();
		Engine.Step();
		Tap(play);
		Assert.False(play.Get<Collider2D>().enabled);
		LoadsIn(0.5f, "Scene1");
		Assert.NotNull(GameObject.Find("music"));
		Assert.NotNull(GameObject.Find("nhacnen1"));
		Assert.Null(GameObject.Find("logo"));
		Assert.Null(GameObject.Find("play"));
	}

	static (GameObject egg, GameObject whole, GameObject hatched) Egg()
	{
		GameObject egg = Make("o trung").With<AudioSource>().With<load_trung>();
		GameObject hatched = Make("trung_no", egg);
		// Only the whole egg shows at first. Hatching swaps trung for trung_no and plays the egg's
		// sound.
		hatched.SetActive(false);
		return (egg, Make("trung", egg), hatched);
	}

	[Fact]
	public void EggHatchesTwoSecondsIntoScene1OnlyOnce()
	{
		var (egg, whole, hatched) = Egg();
		Engine.Run(2);
		Assert.False(egg.Playing());
		Engine.Step();
		Assert.True(egg.Playing());
		Assert.True(hatched.activeSelf);
		Assert.False(whole.activeSelf);

		// New resets load_level.kt, so the flag must be set after it.
		New();
		load_level.kt = true;
		(egg, whole, hatched) = Egg();
		Engine.Run(3);
		Assert.False(egg.Playing());
		Assert.False(hatched.activeSelf);
		Assert.True(whole.activeSelf);
	}

	static load_level StartButton()
	{
		load_level level = null;
		// The collider starts off. The script is caught through the With callback so s and s1 can
		// be set before the first frame.
		Make("start", null, null, 0, -3).With<SpriteRenderer>().With<Collider2D>(c => c.enabled = false)
			.With<load_level>(l => level = l);
		level.s = Make("s");
		level.s1 = Make("s1");
		level.s1.SetActive(false);
		return level;
	}

	[Fact]
	public void StartButtonOpensAfterThreeSecondsAndShowsTheChoice()
	{
		load_level level = StartButton();
		GameObject sprite = Make("start sprite", null, null, 3, -3).With<SpriteRenderer>().With<load_button>();
		Engine.Run(1);
		Assert.Equal(0, sprite.Alpha());
		// The first tap comes at 1 s. s is showing by 2 s, and a tap after 3 s hides the button
		// and s and shows s1 within 0.5 s.
		Tap(level.gameObject);
		Engine.Run(1);
		Assert.True(level.s.activeSelf);
		Engine.Run(1.1f);
		Tap(level.gameObject);
		Engine.Run(0.5f);
		Assert.False(level.gameObject.activeSelf);
		Assert.False(level.s.activeSelf);
		Assert.True(level.s1.activeSelf);

		New();
		load_level.kt = true;
		level = StartButton();
		Engine.Step();
		Assert.False(level.s.activeSelf);
		Assert.True(level.s1.activeSelf);
		Assert.Equal(0, level.gameObject.Alpha());
	}
}

// Scene changes: the care choice, the way to dress-up, the show and the replay.
using UnityEngine;
using Xunit;
using static Scene;

/// <summary>
/// Checks scene changes driven by Load_buttonScenes. The test expects its static kt to count the
/// care chains played, 1 after the first and 2 after the second. Depending on kt, the dress-up exit
/// returns to Scene1 or loads show. Replay must put every static back to its new-game value.
/// Objects passed to DontDestroyOnLoad outlive a load, while a loaded level arrives without a
/// camera, so the tests add one again.
/// </summary>
public class SceneChangeTests
{
	public SceneChangeTests() => New();

	static GameObject[] Choice()
	{
		Make("nhacnen1").With<AudioSource>(a => a.Play());
		GameObject panel = Make("Scene2");
		// Each button carries both Load_buttonScenes and load_nv.
		GameObject Button(string name, float x) =>
			Make(name, panel, null, x, 0).With<Collider2D>().With<AudioSource>().With<Load_buttonScenes>().With<load_nv>();
		return new[] { Button("play1", -2), Button("play2", 2) };
	}

	[Fact]
	public void CareChoiceLoadsTheChosenChainAndLocksTheUsedButton()
	{
		GameObject[] play = Choice();
		Engine.Step();
		// The tapped button plays its sound and nhacnen1 stops. The other button is locked, kt
		// becomes 1 and its level loads 1.5 s later.
		Tap(play[0]);
		Assert.True(play[0].Playing());
		Assert.False(GameObject.Find("nhacnen1").Playing());
		Assert.False(play[1].Get<Collider2D>().enabled);
		Assert.Equal(1, Load_buttonScenes.kt);
		LoadsIn(1.5f, "chamsocda_trex");

		// After the load, the rebuilt choice must keep play1 locked because its chain is done, and
		// play2 then moves kt to 2.
		Camera();
		play = Choice();
		Engine.Step();
		Assert.False(play[0].Get<Collider2D>().enabled);
		Tap(play[1]);
		Assert.Equal(2, Load_buttonScenes.kt);
		LoadsIn(1.5f, "tric_chamsocda");
	}

	[Fact]
	public void NextAfterPlayLoadsTheDressUp()
	{
		foreach (var (button, level) in new[] { ("next_choitrex", "dressup_trex"), ("next_tric_choi", "dressup_tric") })
		{
			// Each load leaves no camera, so one is made before every button.
			Camera();
			GameObject next = Make(button).With<Collider2D>().With<Load_buttonScenes>();
			Engine.Step();
			Tap(next);
			LoadsIn(0.5f, level);
		}
	}

	static GameObject Character(string name, float x)
	{
		GameObject character = Make(name, null, null, x, 0).With<SpriteRenderer>();
		Make("head", character).With<SpriteRenderer>();
		return character;
	}

	static GameObject ShowButton(string name)
	{
		GameObject music = Make("music", null, null, 4, 4).With<AudioSource>();
		GameObject nhacnen1 = Make("nhacnen1").With<AudioSource>();
		// Both music objects are kept across loads, so the tests can check what the show load does
		// with them.
		Object.DontDestroyOnLoad(music);
		Object.DontDestroyOnLoad(nhacnen1);
		return Make(name, null, null, 0, -4).With<SpriteRenderer>().With<Collider2D>().With<show>(s => s.Show = new Sprite());
	}

	[Fact]
	public void AfterOneChainDressUpReturnsToScene1KeepingTheCharacterHidden()
	{
		Load_buttonScenes.kt = 1;
		foreach (var (button, name) in new[] { ("next_dressuotrex", "trex"), ("next_dressuotric", "tric") })
		{
			// Engine.Reset is used instead of New so that kt stays at 1.
			Engine.Reset();
			Camera();
			GameObject character = Character(name, 2);
			GameObject next = ShowButton(button);
			Engine.Step();
			// With one chain done, the button gets no sprite. A tap restarts nhacnen1, and Scene1
			// keeps the character and its head, both faded to alpha 0.
			Assert.Null(next.Get<SpriteRenderer>().sprite);
			Tap(next);
			Assert.True(GameObject.Find("nhacnen1").Playing());
			LoadsIn(0.5f, "Scene1");
			Assert.Same(character, GameObject.Find(name));
			Assert.Equal(0, character.Alpha());
			Assert.Same(character.transform.FindChild("head").gameObject, GameObject.Find("head"));
			Assert.Equal(0, GameObject.Find("head").Alpha());
		}
	}

	[Fact]
	public void AfterBothChainsDressUpLoadsTheShowWithBothCharacters()
	{
		Load_buttonScenes.kt = 2;
		GameObject trex = Character("trex", -2);
		Object.DontDestroyOnLoad(trex);
		// kt = 2 stands for the second chain. trex is kept faded out, as if carried over from the
		// first chain.
		iTween.FadeTo(trex, 0, 0);
		GameObject tric = Character("tric", 2);
		GameObject next = ShowButton("next_dressuotric");
		Engine.Step();
		// After both chains the button already shows the show sprite.
		Assert.Same(next.Get<show>().Show, next.Get<SpriteRenderer>().sprite);
		Tap(next);
		LoadsIn(0.5f, "show");
		// The show load removes both music objects but brings both characters back at alpha 1 and
		// scale 0.65, each at its own fixed point.
		Assert.Null(GameObject.Find("music"));
		Assert.Null(GameObject.Find("nhacnen1"));
		foreach (var (character, x, y) in new[] { (trex, -3.34f, -6.83f), (tric, 5.15f, -4.98f) })
		{
			Assert.Same(character, GameObject.Find(character.name));
			Assert.Equal(1, character.Alpha());
			Assert.Equal(0.65f, character.transform.localScale.x);
			Assert.Equal(x, character.transform.position.x);
			Assert.Equal(y, character.transform.position.y);
		}
	}

	[Fact]
	public void ReplayStartsANewGameAtTheIntro()
	{
		// Every static is moved off its start value, so the checks after replay see a real reset.
		GM_dressup.page = GM_dressup_trex.page = "kinh";
		GM_dressup.itemNumber = GM_dressup_trex.itemNumber = "1";
		icon_dressup.total = icon_dressup_trex.total = 3;
		Load_buttonScenes.kt = 2;
		load_level.kt = true;
		load_level.kt1 = false;
		load_nv.kt1 = load_nv.kt2 = true;
		foreach (string name in new[] { "music", "nhacnen1", "tric", "trex" })
			Object.DontDestroyOnLoad(Make(name, null, null, 3, 3));
		GameObject replay = Make("replay").With<Collider2D>().With<Load_buttonScenes>();
		Engine.Step();
		Tap(replay);
		LoadsIn(0.5f, "intro");
		// String concatenation treats null as empty, so this passes only when all four are null or
		// empty.
		Assert.Equal("", GM_dressup.page + GM_dressup.itemNumber + GM_dressup_trex.page + GM_dressup_trex.itemNumber);
		Assert.Equal(1, icon_dressup.total);
		Assert.Equal(1, icon_dressup_trex.total);
		Assert.Equal(0, Load_buttonScenes.kt);
		Assert.False(load_level.kt);
		Assert.True(load_level.kt1);
		Assert.False(load_nv.kt1 || load_nv.kt2);
		foreach (string name in new[] { "music", "nhacnen1", "tric", "trex" })
			Assert.Null(GameObject.Find(name));
	}
}

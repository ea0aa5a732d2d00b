// Feeding, play and dress-up.
using System.Linq;
using UnityEngine;
using Xunit;
using static Scene;

/// <summary>
/// Checks, through the Scene helpers, how the feeding, play and dress-up scripts answer taps. Feed
/// lays out a row of food icons where only the first one can be tapped. It taps the icons in turn
/// and checks that each tap sets the animator state and plays the icon's sound, and that the next
/// icon and its arrow open a frame after a 2.98 s run. Play sets up two game icons over playing
/// background music. DressUp sets up three groups of three items. The constructor calls New, so
/// every test starts from reset static fields.
/// </summary>
public class FeedPlayDressTests
{
	public FeedPlayDressTests() => New();

	/// <summary>
	/// Gives the names of the direct children whose own active flag is set, in child order. A child
	/// of an inactive parent still counts.
	/// </summary>
	static string[] Shown(GameObject parent) =>
		parent.transform.Cast<Transform>().Where(t => t.gameObject.activeSelf).Select(t => t.name).ToArray();

	/// <summary>Taps the food icons in order, each 3 s after the last, as the next collider and arrow open.</summary>
	static (Animator nv, GameObject dau) Feed<T>(params string[] states) where T : Component, new()
	{
		// The mat child of dau must stay hidden between foods. muiten is the parent of one arrow
		// per food, named from 1.
		GameObject nv = Make("nv").With<Animator>(), dau = Make("dau", null, null, 5, 5), arrows = Make("muiten");
		Make("mat", dau);
		Make("saukhian").With<AudioSource>();
		GameObject khung = Make("khung", null, null, 0, -4);
		// Icons sit 2 apart from x = -3 (three foods give -3, -1, 1), so each tap lands on one
		// icon. Reflection sets the script's public field nv, and GetField returns null if there
		// is no such field, which makes SetValue throw.
		GameObject[] icons = states.Select((_, i) => Make("icon_" + (i + 1), khung, null, 2 * i - 3, 0)
			.With<Collider2D>(c => c.enabled = i == 0).With<AudioSource>().With<SpriteRenderer>()
			.With<T>(f => f.GetType().GetField("nv").SetValue(f, nv))).ToArray();
		for (int i = 1; i <= states.Length; i++)
			Make("muiten" + i, arrows);
		Engine.Step();
		// The second icon's collider is still off, so this tap must leave the state null. That
		// shows the order is enforced.
		Tap(icons[1]);
		Assert.Null(nv.Get<Animator>().state);
		for (int i = 0; i < states.Length; i++)
		{
			Tap(icons[i]);
			Assert.Equal(states[i], nv.Get<Animator>().state);
			Assert.True(icons[i].Playing());
			Assert.False(icons[i].Get<Collider2D>().enabled);
			// After the last food nothing more opens; the caller checks what follows it.
			if (i == states.Length - 1)
				break;
			Assert.False(dau.transform.FindChild("mat").gameObject.activeSelf);
			// 2.98 s after the tap the next collider is still closed, and the next frame opens it.
			Engine.Run(2.98f);
			Assert.False(icons[i + 1].Get<Collider2D>().enabled);
			Engine.Step();
			Assert.True(icons[i + 1].Get<Collider2D>().enabled);
			// Only the following arrow shows; after the first food that is muiten2 alone.
			Assert.Equal(new[] { "muiten" + (i + 2) }, Shown(arrows));
		}
		return (nv.Get<Animator>(), dau);
	}

	[Fact]
	public void TrexEatsThreeFoodsInOrderThenGoesToPlay()
	{
		// After the third food, dau's children stay hidden until 2.98 s have passed. On the next
		// frame mat shows again and saukhian plays, and the level loads 2 s later.
		var (_, dau) = Feed<click_enabled_antrex>("anxucxich", "anthit", "anthitga");
		Engine.Run(2.98f);
		Assert.Empty(Shown(dau));
		Engine.Step();
		Assert.Equal(new[] { "mat" }, Shown(dau));
		Assert.True(GameObject.Find("saukhian").Playing());
		LoadsIn(2f, "choi_trex");
	}

	[Fact]
	public void TricEatsFourFoodsInOrderThenGoesToPlay()
	{
		// With four foods, mat is already showing when the last tap is checked, and tric_choi
		// loads 5 s after that tap.
		var (_, dau) = Feed<click_icon_trican>("andautay", "anbuoi", "anoi", "anthanhlong");
		Assert.Equal(new[] { "mat" }, Shown(dau));
		LoadsIn(5f, "tric_choi");
	}

	static (GameObject icon_1, GameObject icon_2, Animator nv, GameObject music) Play<T>() where T : Component, new()
	{
		// The music is started so the tests can see it stop while a game runs and start again
		// afterwards.
		GameObject nv = Make("nv").With<Animator>(), music = Make("nhacnen").With<AudioSource>(a => a.Play());
		GameObject Icon(string name, float x) =>
			Make(name, null, null, x, -3).With<Collider2D>().With<AudioSource>().With<T>(i => i.GetType().GetField("nv").SetValue(i, nv));
		GameObject icon_1 = Icon("icon_1", -2), icon_2 = Icon("icon_2", 2);
		Engine.Step();
		return (icon_1, icon_2, nv.Get<Animator>(), music);
	}

	[Fact]
	public void TrexPlaysOneGameAtATime()
	{
		var (icon_1, icon_2, nv, music) = Play<icon_enabled_choitrex>();
		Tap(icon_1);
		Assert.Equal("dabong", nv.state);
		Assert.True(icon_1.Playing());
		Assert.False(music.Playing());
		// Tapping the other icon switches games and stops the first icon's sound.
		Tap(icon_2);
		Assert.Equal("choidan", nv.state);
		Assert.True(icon_2.Playing());
		Assert.False(icon_1.Playing());
		// Tapping the running game's icon again stops it, returns the state to dungyen and resumes
		// the music.
		Tap(icon_2);
		Assert.Equal("dungyen", nv.state);
		Assert.False(icon_2.Playing());
		Assert.True(music.Playing());
	}

	[Fact]
	public void TricPlaysOneGameAtATimeHidingItsParts()
	{
		// The test expects tric's children to be hidden while a game runs and shown again once it
		// stops.
		GameObject tric = Make("tric", null, null, 5, 5);
		Make("duoi", tric);
		var (icon_1, icon_2, nv, music) = Play<icon_tricchoi>();
		Tap(icon_1);
		Assert.Equal("tric_choitrong", nv.state);
		Assert.Empty(Shown(tric));
		Assert.False(music.Playing());
		Tap(icon_1);
		Assert.Equal("dungyen", nv.state);
		Assert.Equal(new[] { "duoi" }, Shown(tric));
		Assert.True(music.Playing());
		Assert.False(icon_1.Playing());
		Tap(icon_2);
		Assert.Equal("tric_choibupbegau", nv.state);
		Assert.True(icon_2.Playing());
		Assert.Empty(Shown(tric));
	}

	/// <summary>Each tap on a group's icon shows that group's next item alone, wrapping after the last.</summary>
	static void DressUp<TManager, TIcon>(string tag) where TManager : Component, new() where TIcon : Component, new()
	{
		GameObject character = Make("character", null, tag).With<TManager>();
		string[] groups = { "kinh", "ao", "daychuyen" };
		foreach (string group in groups)
		{
			GameObject items = Make(group, character);
			for (int i = 0; i < 3; i++)
				Make(group + "_" + i, items);
		}
		// Each icon takes its group's index, with icons at x = -2, 0 and 2.
		GameObject[] icons = groups.Select((g, i) => Make("icon_" + g, null, null, 2 * i - 2, -4).With<Collider2D>().With<TIcon>()).ToArray();
		string[] Worn() => groups.SelectMany(g => Shown(character.transform.FindChild(g).gameObject)).ToArray();
		Engine.Step();
		Assert.Empty(Worn());
		// Each pair is an icon index and the items expected to show. kinh_0 and then kinh_1 come
		// up, tapping ao adds ao_0, and two more kinh taps give kinh_2 and then wrap to kinh_0.
		// daychuyen is never tapped and stays hidden.
		foreach (var (icon, worn) in new[] { (0, "kinh_0"), (0, "kinh_1"), (1, "kinh_1 ao_0"), (0, "kinh_2 ao_0"), (0, "kinh_0 ao_0") })
		{
			Tap(icons[icon]);
			// The change is checked one frame after each tap.
			Engine.Step();
			Assert.Equal(worn, string.Join(" ", Worn()));
		}
	}

	[Fact]
	public void TricDressUpCyclesEachGroup() => DressUp<GM_dressup, icon_dressup>("nhanvat_tric");

	[Fact]
	public void TrexDressUpCyclesEachGroup() => DressUp<GM_dressup_trex, icon_dressup_trex>("nhanvat");
}

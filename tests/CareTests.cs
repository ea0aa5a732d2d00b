// Drag and touch: dragging, and the four care scenes played along their main path.
using System.Linq;
using UnityEngine;
using Xunit;
using static Scene;

public class CareTests
{
	readonly Sprite face = new Sprite(), done = new Sprite(), used = new Sprite();
	GameObject dau, body;

	public CareTests()
	{
		New();
		Make("nhacnen1").With<AudioSource>();
	}

	/// <summary>The body controller, arrows muiten1..n, the head "dau" with its eyes, and "khung".</summary>
	GameObject Care<T>(int arrows, int muiten, int button) where T : Component, new()
	{
		body = Make("body", null, "body", -6, 3).With<T>(c => Set(c, muiten, 0, button));
		Make("rang", body);
		for (int n = 1; n <= arrows; n++)
			Make("muiten" + n, null, "Muiten", n - 6, 4);
		dau = Make("dau", null, "dau", 6, 4).With<SpriteRenderer>();
		Make("mat", dau);
		return Make("khung", null, null, 0, -4);
	}

	static void Set(object script, int muiten, int mouse, int button)
	{
		foreach (var (field, value) in new[] { ("intMuiten", muiten), ("intMouse", mouse), ("intButton", button) })
			script.GetType().GetField(field).SetValue(script, value);
	}

	GameObject Icon<T>(string name, GameObject parent, float x, int muiten, int mouse, int button) where T : Component, new() =>
		Make(name, parent, "Button", x, 0).With<Collider2D>().With<SpriteRenderer>().With<T>(i =>
		{
			Set(i, muiten, mouse, button);
			i.GetType().GetField("bieuhien").SetValue(i, face);
		});

	static GameObject Tool(string name, float x, float y) =>
		Make(name, null, "Mouse", x, y).With<Collider2D>().With<AudioSource>().With<Animator>().With<lb_drag>();

	static GameObject Mask(string name, float x, float y) => Make(name, null, "Mask", x, y).With<Collider2D>().With<SpriteRenderer>();

	/// <summary>Taps the icon once its collider is on, and waits out its 0.5 s pop.</summary>
	static void Press(GameObject icon)
	{
		Engine.Step();
		Assert.True(icon.Get<Collider2D>().enabled);
		Tap(icon);
		Engine.Run(0.5f);
		Assert.False(icon.activeSelf);
	}

	/// <summary>Grabs the tool and rubs it onto the mask and off again, times over.</summary>
	static void Rub(GameObject tool, GameObject mask, int times)
	{
		Engine.Step();
		Vector3 home = tool.transform.position;
		Tap(tool);
		for (int i = 0; i < times; i++)
		{
			DragTo(mask.transform.position.x, mask.transform.position.y);
			DragTo(home.x, home.y);
		}
		Engine.Run(0.5f);
	}

	/// <summary>Grabs the tool and holds its tip (one unit above it) on each item in turn.</summary>
	static void Pick(GameObject tool, params GameObject[] items)
	{
		Engine.Step();
		Tap(tool);
		foreach (GameObject item in items)
		{
			DragTo(item.transform.position.x, item.transform.position.y - 1);
			Engine.Step();
			Assert.False(item.Get<Collider2D>().enabled);
			Assert.Equal("kim", tool.Get<Animator>().state);
			Engine.Run(1);
		}
		Engine.Step();
	}

	static GameObject Item(string tag, string name, float x) =>
		Make(name, null, tag, x, 2).With<Collider2D>().With<SpriteRenderer>().With<Rigidbody2D>(r => r.gravityScale = 0);

	[Fact]
	public void DraggedItemFollowsThePointerFromWhereItWasGrabbed()
	{
		GameObject item = Make("item", null, null, 1, 1).With<Collider2D>().With<lb_drag>();
		Engine.Step();
		Engine.Tap(UnityEngine.Camera.main.WorldToScreenPoint(new Vector3(1.2f, 1.1f, 0)));
		DragTo(3, 3);
		Assert.Equal(2.8f, item.transform.position.x, 3);
		Assert.Equal(2.9f, item.transform.position.y, 3);
		lb_drag.kt = false;
		DragTo(0, 0);
		Assert.Equal(2.8f, item.transform.position.x, 3);
	}

	[Fact]
	public void TrexSkinCareRunsFromIconToToolsToTheBath()
	{
		Make("nhactruockhinhodinh").With<AudioSource>();
		GameObject vet = Make("vetdinhnho", Make("trex", null, null, 0, 6));
		GameObject khung = Care<control_trex_chamsocda>(3, 1, 1);
		GameObject icon1 = Make("icon1", khung), icon2 = Make("icon2", khung);
		GameObject icon_1 = Icon<icon_enabled_chamsocda>("icon_1", icon1, -5, 2, 1, 0);
		GameObject icon_2 = Icon<icon_enabled_chamsocda>("icon_2", icon1, -4, 0, 0, 0);
		GameObject icon_5 = Icon<icon_enabled_chamsocda>("icon_5", icon2, -2, 3, 3, 0);
		GameObject icon_7 = Icon<icon_enabled_chamsocda>("icon_7", icon2, 0, 0, 0, 0);
		icon_7.Get<icon_enabled_chamsocda>().bieuhienxong = done;
		GameObject mask = Mask("dirt", 3, 0);
		GameObject mouse1 = Tool("mouse1", -3, -1).With<collider_khan>(k =>
		{
			k.maskObj = mask;
			k.countCollision = 2;
			k.fromToFade = new Vector2(1, 0);
			Set(k, 0, 0, 5);
		});
		GameObject mouse3 = Tool("mouse3", 0, -2);
		Make("collider_5", mouse3, null, 0, 1).With<Collider2D>().With<AudioSource>().With<collider_nhodinh>(n =>
		{
			n.collisionName = "dinh";
			n.moi = used;
			Set(n, 0, 0, 7);
		});
		GameObject[] dinh = { Item("dinh", "dinh1", 4), Item("dinh", "dinh2", 5) };

		Engine.Step();
		Assert.Equal(new[] { "muiten1" }, GameObject.FindGameObjectsWithTag("Muiten").Select(a => a.name));
		Assert.False(icon_2.Get<Collider2D>().enabled);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Mouse"));
		Assert.Equal(0, mask.Alpha());
		Press(icon_1);
		Assert.Same(face, dau.Get<SpriteRenderer>().sprite);
		Assert.False(dau.transform.FindChild("mat").gameObject.activeSelf);
		Engine.Step();
		Assert.True(mouse1.activeSelf);
		Assert.Equal(new[] { "muiten2" }, GameObject.FindGameObjectsWithTag("Muiten").Select(a => a.name));
		Rub(mouse1, mask, 1);
		Assert.Equal(0.5f, mask.Alpha(), 3);
		Assert.False(icon_1.activeSelf);
		Rub(mouse1, mask, 1);
		Assert.Equal(0, mask.Alpha(), 3);
		Assert.True(icon_1.activeSelf);
		Assert.True(mouse1.Playing());

		Press(icon_5);
		Pick(mouse3, dinh);
		Assert.All(dinh, d => Assert.Same(used, d.Get<SpriteRenderer>().sprite));
		Assert.All(dinh, d => Assert.Equal(1, d.Get<Rigidbody2D>().gravityScale));
		Assert.Equal("dungyen", mouse3.Get<Animator>().state);
		Assert.True(lb_drag.kt);
		Assert.True(icon_5.activeSelf);

		Press(icon_7);
		Engine.Run(1.98f);
		Assert.Same(face, dau.Get<SpriteRenderer>().sprite);
		Engine.Step();
		Assert.Same(done, dau.Get<SpriteRenderer>().sprite);
		Assert.True(icon_7.activeSelf);
		Assert.False(vet.activeSelf);
		Assert.True(body.transform.FindChild("rang").gameObject.activeSelf);
		Engine.Run(0.98f);
		Assert.Equal("", Application.loadedLevelName);
		Engine.Step();
		Assert.Equal("tam_trex", Application.loadedLevelName);
	}
}

// Drag and touch: dragging, and the four care scenes played along their main path.
using System.Linq;
using UnityEngine;
using Xunit;
using static Scene;

public class CareTests
{
	/// <summary>
	/// These are separate instances, so Assert.Same can tell which sprite a script put on dau or on
	/// an item.
	/// </summary>
	readonly Sprite face = new Sprite(), done = new Sprite(), used = new Sprite();
	/// <summary>
	/// Care sets these, and Finish and the asserts read them.
	/// </summary>
	GameObject dau, body;

	public CareTests()
	{
		New();
		// This is added after New in every test, so each scene has an object named nhacnen1 with
		// an AudioSource.
		Make("nhacnen1").With<AudioSource>();
	}

	/// <summary>The body controller, arrows muiten1..n, the head "dau" with its eyes, and "khung".</summary>
	GameObject Care<T>(int arrows, int muiten, int button) where T : Component, new()
	{
		// The body script's fields are filled inside With, before the first Step runs its Awake
		// and Start.
		body = Make("body", null, "body", -6, 3).With<T>(c => Set(c, muiten, 0, button));
		Make("rang", body);
		// The arrows are one unit apart and tagged Muiten, so FindGameObjectsWithTag lists the
		// ones a script left active. In the skin-care test, intMuiten 1 leaves only muiten1 after
		// the first Step.
		for (int n = 1; n <= arrows; n++)
			Make("muiten" + n, null, "Muiten", n - 6, 4);
		dau = Make("dau", null, "dau", 6, 4).With<SpriteRenderer>();
		Make("mat", dau);
		return Make("khung", null, null, 0, -4);
	}

	static void Set(object script, int muiten, int mouse, int button)
	{
		// Reflection fills the fields by name on any script type. Type.GetField returns null for a
		// missing name, so SetValue then throws and the test fails in setup; each field must also
		// take an int.
		foreach (var (field, value) in new[] { ("intMuiten", muiten), ("intMouse", mouse), ("intButton", button) })
			script.GetType().GetField(field).SetValue(script, value);
	}

	/// <summary>The tool's mask, the hits that clear it, and a fade from opaque to clear.</summary>
	static void Rubs(object script, GameObject mask, int hits)
	{
		// fromToFade (1, 0) runs alpha from opaque to clear over the given number of hits, so with
		// 2 hits one hit leaves the mask at 0.5.
		foreach (var (field, value) in new (string, object)[] { ("maskObj", mask), ("countCollision", hits), ("fromToFade", new Vector2(1, 0)) })
			script.GetType().GetField(field).SetValue(script, value);
	}

	/// <summary>
	/// bieuhien is set to face because the tests expect that sprite on dau once the icon is
	/// pressed.
	/// </summary>
	GameObject Icon<T>(string name, GameObject parent, float x, int muiten, int mouse, int button) where T : Component, new() =>
		Make(name, parent, "Button", x, 0).With<Collider2D>().With<SpriteRenderer>().With<T>(i =>
		{
			Set(i, muiten, mouse, button);
			i.GetType().GetField("bieuhien").SetValue(i, face);
		});

	/// <summary>
	/// Each tool is dragged by lb_drag and carries the Animator whose state Pick checks.
	/// </summary>
	static GameObject Tool(string name, float x, float y) =>
		Make(name, null, "Mouse", x, y).With<Collider2D>().With<AudioSource>().With<Animator>().With<lb_drag>();

	/// <summary>
	/// The mask's collider starts disabled, so Contacts leaves it out until a script turns it on.
	/// </summary>
	static GameObject Mask(string name, float x, float y) => Make(name, null, "Mask", x, y).With<Collider2D>(c => c.enabled = false).With<SpriteRenderer>();

	/// <summary>Taps the icon once its collider is on, again mid-pop, and waits out its 0.5 s pop.</summary>
	static void Press(GameObject icon)
	{
		// This Step lets the icon's scripts start and enable the collider checked below. Then 0.1
		// s plus 0.4 s makes 25 frames, the 0.5 s pop.
		Engine.Step();
		Assert.True(icon.Get<Collider2D>().enabled);
		Tap(icon);
		Engine.Run(0.1f);
		// A second tap mid-pop must still leave the icon hidden and at scale 1.
		Tap(icon);
		Engine.Run(0.4f);
		Assert.False(icon.activeSelf);
		Assert.Equal(new Vector3(1, 1, 1), icon.transform.localScale);
	}

	/// <summary>Presses the last icon, which comes back with the finished face 2 s later.</summary>
	void Finish(GameObject icon)
	{
		Press(icon);
		// This is 99 frames, and the Step after it is the 100th, 2 s after the pop ended, when dau
		// must switch from face to done.
		Engine.Run(1.98f);
		Assert.Same(face, dau.Get<SpriteRenderer>().sprite);
		Engine.Step();
		Assert.Same(done, dau.Get<SpriteRenderer>().sprite);
		Assert.True(icon.activeSelf);
	}

	/// <summary>Grabs the tool a moment after it shows.</summary>
	static void Grab(GameObject tool)
	{
		// Five frames let the tool finish showing, and Tap then grabs it at its centre, so it
		// follows the pointer with no offset.
		Engine.Run(0.1f);
		Tap(tool);
	}

	/// <summary>Drags the tool so its tip lands on the target.</summary>
	static void Reach(GameObject tool, GameObject tip, GameObject target)
	{
		// Since Grab took the tool at its centre, putting the tool at the target minus the tip's
		// offset puts the tip on the target. With the tip 1 above the tool, a target at (4, 2)
		// means dragging to (4, 1).
		Vector3 to = target.transform.position - (tip.transform.position - tool.transform.position);
		DragTo(to.x, to.y);
	}

	/// <summary>Rubs the tool's tip onto the mask and off again, times over.</summary>
	static void Rub(GameObject tool, GameObject tip, GameObject mask, int times)
	{
		Grab(tool);
		// Home is read after the grab, and each pass goes back there, so the next pass starts a
		// new overlap. Contacts reports that as OnTriggerEnter2D rather than OnTriggerStay2D.
		Vector3 home = tool.transform.position;
		for (int i = 0; i < times; i++)
		{
			Reach(tool, tip, mask);
			DragTo(home.x, home.y);
		}
	}

	/// <summary>Holds the tool's tip on each item in turn, as long as the tool takes it.</summary>
	static void Pick(GameObject tool, GameObject tip, string state, float seconds, params GameObject[] items)
	{
		Grab(tool);
		foreach (GameObject item in items)
		{
			Reach(tool, tip, item);
			// After one Step the contact has registered: the item's collider is off, the tool
			// plays state, and the static lb_drag.kt, shared by every drag, reads false.
			Engine.Step();
			Assert.False(item.Get<Collider2D>().enabled);
			Assert.Equal(state, tool.Get<Animator>().state);
			Assert.False(lb_drag.kt);
			Engine.Run(seconds);
		}
		// After the last item's wait, one more frame must bring the tool back to dungyen and set
		// kt to true again.
		Engine.Step();
		Assert.Equal("dungyen", tool.Get<Animator>().state);
		Assert.True(lb_drag.kt);
	}

	/// <summary>
	/// Items start at gravityScale 0, and the tests expect 1 once a tool has taken them.
	/// </summary>
	static GameObject Item(string tag, string name, float x) =>
		Make(name, null, tag, x, 2).With<Collider2D>().With<SpriteRenderer>().With<Rigidbody2D>(r => r.gravityScale = 0);

	[Fact]
	public void DraggedItemFollowsThePointerFromWhereItWasGrabbed()
	{
		GameObject item = Make("item", null, null, 1, 1).With<Collider2D>().With<lb_drag>();
		Engine.Step();
		// Tapping 0.2 right of and 0.1 above the item's centre keeps that offset, so dragging to
		// (3, 3) puts the item at (2.8, 2.9).
		Engine.Tap(UnityEngine.Camera.main.WorldToScreenPoint(new Vector3(1.2f, 1.1f, 0)));
		DragTo(3, 3);
		Assert.Equal(2.8f, item.transform.position.x, 3);
		Assert.Equal(2.9f, item.transform.position.y, 3);
		// With kt false, the drag is ignored and the item stays where it was.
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
			Rubs(k, mask, 2);
			Set(k, 0, 0, 5);
		});
		GameObject mouse3 = Tool("mouse3", 0, -2);
		GameObject tip = Make("collider_5", mouse3, null, 0, 1).With<Collider2D>().With<AudioSource>().With<collider_nhodinh>(n =>
		{
			n.collisionName = "dinh";
			n.moi = used;
			Set(n, 0, 0, 7);
		});
		// These are tagged dinh, the same as the tip's collisionName.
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
		// The two hits come in separate passes with half-second waits, so the first hit's fade can
		// be read at 0.5 before the second.
		Rub(mouse1, mouse1, mask, 1);
		Engine.Run(0.5f);
		Assert.Equal(0.5f, mask.Alpha(), 3);
		Assert.False(icon_1.activeSelf);
		Rub(mouse1, mouse1, mask, 1);
		Engine.Run(0.5f);
		Assert.Equal(0, mask.Alpha(), 3);
		Assert.True(icon_1.activeSelf);
		Assert.True(mouse1.Playing());

		Press(icon_5);
		// icon_5 stays hidden between the two dinh items and comes back only after both have been
		// taken.
		Pick(mouse3, tip, "kim", 1, dinh[0]);
		Assert.False(icon_5.activeSelf);
		Pick(mouse3, tip, "kim", 1, dinh[1]);
		Assert.All(dinh, d => Assert.Same(used, d.Get<SpriteRenderer>().sprite));
		Assert.All(dinh, d => Assert.Equal(1, d.Get<Rigidbody2D>().gravityScale));
		Assert.True(icon_5.activeSelf);

		Finish(icon_7);
		Assert.False(vet.activeSelf);
		Assert.True(body.transform.FindChild("rang").gameObject.activeSelf);
		LoadsIn(1f, "tam_trex");
	}

	[Fact]
	public void TrexBathRunsThroughItsMasksToFeeding()
	{
		GameObject khung = Care<controll_nhanvat>(5, 1, 2);
		GameObject props = Make("mask", Make("chau", null, null, -6, -2));
		GameObject[] prop = { Make("giaugoi", props), Make("suatam", props) };
		GameObject foam = Mask("bot", 3, 0), mud = Mask("bun", 3, -2);
		GameObject icon_2 = Icon<button_enabled>("icon_2", khung, -5, 2, 0, 0);
		icon_2.Get<button_enabled>().maskObj = foam;
		GameObject icon_3 = Icon<button_enabled>("icon_3", khung, -4, 4, 3, 0);
		GameObject icon_31 = Icon<button_enabled>("icon_31", khung, -3, 0, 7, 0);
		GameObject icon_111 = Make("icon_111", khung, null, -2, 0);
		icon_111.SetActive(false);
		// A zero-time FadeTo finishes inside the call: iTween's Start sees time <= 0 and applies
		// the end alpha 0 at once, before any frame.
		iTween.FadeTo(icon_31, 0, 0);
		GameObject mouse3 = Tool("mouse3", -3, -1).With<collider_mask>(m =>
		{
			Rubs(m, foam, 6);
			Set(m, 5, 0, 31);
		});
		GameObject mouse7 = Tool("mouse7", 0, -3);
		GameObject tip = Make("collider7", mouse7, null, 0, 1).With<Collider2D>().With<collider_mask>(m =>
		{
			Rubs(m, mud, 5);
			m.bieuhien = done;
		});

		Engine.Step();
		Press(icon_2);
		Assert.Same(face, dau.Get<SpriteRenderer>().sprite);
		// 99 frames after the press, icon_2 is still hidden; it returns on the 100th.
		Engine.Run(1.98f);
		Assert.False(icon_2.activeSelf);
		Engine.Step();
		Assert.True(icon_2.activeSelf);
		Assert.Equal(1, foam.Alpha());
		Press(icon_3);
		// These are five of the six hits: the first prop is gone and the second shown, but icon_31
		// stays clear until the sixth hit.
		Rub(mouse3, mouse3, foam, 5);
		Assert.False(prop[0].activeSelf);
		Assert.True(prop[1].activeSelf);
		Assert.True(mouse3.Playing());
		Assert.Equal(0, icon_31.Alpha());
		Rub(mouse3, mouse3, foam, 1);
		Engine.Run(0.5f);
		Assert.Equal(0, foam.Alpha(), 3);
		Assert.Equal(1, icon_31.Alpha());

		Press(icon_31);
		Rub(mouse7, tip, mud, 5);
		Assert.True(dau.transform.FindChild("mat").gameObject.activeSelf);
		Assert.Same(done, dau.Get<SpriteRenderer>().sprite);
		Assert.True(icon_111.activeSelf);
		// A second after the last hit, one frame of which dragged the tool back.
		LoadsIn(0.98f, "an_trex");
	}

	[Fact]
	public void TricBathRunsFromShowerToBrushToTreatment()
	{
		GameObject music = Make("nhacsaukhidungvoihoasen").With<AudioSource>();
		GameObject khung = Care<controll_tric_tam>(4, 1, 1);
		GameObject icon_1 = Icon<icon_enanled_trictam>("icon_1", khung, -5, 2, 1, 0);
		GameObject icon_11 = Icon<icon_enanled_trictam>("icon_11", khung, -4, 3, 2, 0);
		GameObject icon_4 = Make("icon_4", khung, null, -3, 0);
		icon_4.SetActive(false);
		// This is the same instant fade as in the Trex bath, and icon_11 must read 1 once the
		// shower has cleared the foam.
		iTween.FadeTo(icon_11, 0, 0);
		GameObject foam = Mask("bot", 3, 0), mud = Mask("bun", 3, -2);
		GameObject mouse1 = Tool("mouse1", -3, -1);
		GameObject shower = Make("collider1", mouse1, null, 0, 1).With<Collider2D>().With<collider_voihoasen>(v =>
		{
			Rubs(v, foam, 2);
			Set(v, 0, 0, 11);
		});
		GameObject mouse2 = Tool("mouse2", -1, -1);
		GameObject hand = Make("tay", mouse2, null, 0, 1).With<Collider2D>().With<AudioSource>()
			.With<collider_bantay>(b => { b.collisionName = "recay"; Set(b, 4, 5, 0); });
		GameObject[] recay = { Item("recay", "recay_0", 4), Item("recay", "recay_1", 5) };
		GameObject mouse5 = Tool("mouse5", 1, -1).With<collider_voihoasen>(v =>
		{
			Rubs(v, mud, 2);
			v.bieuhien = done;
		});

		Engine.Step();
		Press(icon_1);
		Assert.Same(face, dau.Get<SpriteRenderer>().sprite);
		// The shower is a child of mouse1, so Reach puts the child, not the tool, on the foam.
		Rub(mouse1, shower, foam, 2);
		Engine.Run(0.5f);
		Assert.Equal(0, foam.Alpha(), 3);
		Assert.Equal(1, icon_11.Alpha());
		Assert.True(music.Playing());
		Press(icon_11);
		Pick(mouse2, hand, "kim", 1, recay);
		Assert.All(recay, r => Assert.Equal(1, r.Get<Rigidbody2D>().gravityScale));
		// mouse5 is its own tip, so its centre goes onto the mud.
		Rub(mouse5, mouse5, mud, 2);
		Assert.True(icon_4.activeSelf);
		Assert.True(dau.transform.FindChild("mat").gameObject.activeSelf);
		Assert.Same(done, dau.Get<SpriteRenderer>().sprite);
		// A second after the last hit, one frame of which dragged the tool back.
		LoadsIn(0.98f, "tric_chuabenh");
	}

	[Fact]
	public void TricTreatmentRunsFromMasksToNailsToEyeDropsToFeeding()
	{
		GameObject khung = Care<controll_tricchuabenh>(4, 1, 2);
		// This local helper gives every treatment icon khung as its parent.
		GameObject Treat(string name, float x, int muiten, int mouse, int button) =>
			Icon<click_enable_chuabenhtric>(name, khung, x, muiten, mouse, button);
		GameObject icon_2 = Treat("icon_2", -5, 2, 1, 0), icon_3 = Treat("icon_3", -4, 3, 2, 0);
		GameObject icon_1 = Treat("icon_1", -3, 4, 3, 0), icon_4 = Treat("icon_4", -2, 0, 0, 0);
		icon_4.Get<click_enable_chuabenhtric>().bieuhienhoanthanh = done;
		GameObject[] masks = { Mask("mun1", 3, 0), Mask("mun2", 3, -2) };
		GameObject mouse1 = Tool("mouse1", -3, -1).With<collider_2mask>(m =>
		{
			(m.maskObj1, m.maskObj2) = (masks[0], masks[1]);
			m.countCollision = 2;
			// Both masks fade from opaque to clear, with 2 hits each.
			m.fromToFade1 = m.fromToFade2 = new Vector2(1, 0);
			Set(m, 3, 1, 3);
		});
		GameObject mouse2 = Tool("mouse2", -1, -1);
		GameObject clipper = Make("catmong", mouse2, null, 0, 1).With<Collider2D>().With<AudioSource>()
			.With<collider_catmong>(c => { c.collisionName = "mong"; c.moi = used; Set(c, 0, 0, 1); });
		GameObject[] nails = { Item("mong", "sung_0", 4), Item("mong", "sung_1", 5) };
		GameObject mouse3 = Tool("mouse3", 1, -1);
		GameObject dropper = Make("nhothuoc", mouse3, null, 0, 1).With<Collider2D>().With<AudioSource>()
			.With<collider_nhothuoc>(n => { n.collisionName = "thuoc"; Set(n, 0, 0, 4); });
		GameObject drop = Item("thuoc", "thuocmat_1", 6);

		Engine.Step();
		Press(icon_2);
		Rub(mouse1, mouse1, masks[0], 2);
		Engine.Run(0.5f);
		Assert.Equal(0, masks[0].Alpha(), 3);
		Assert.False(icon_2.activeSelf);
		Rub(mouse1, mouse1, masks[1], 2);
		// Five frames after the second mask's last hit, icon_2 is already back.
		Engine.Run(0.1f);
		Assert.True(icon_2.activeSelf);
		// The tool stays out until icon_3 is pressed, and the arrow keeps pointing at it.
		Assert.True(GameObject.Find("muiten3").activeSelf);
		Press(icon_3);
		Pick(mouse2, clipper, "kim", 1, nails);
		Assert.All(nails, n => Assert.Same(used, n.Get<SpriteRenderer>().sprite));
		Assert.True(icon_3.activeSelf);
		Press(icon_1);
		// The eye drop takes 2 s, unlike the 1 s of the other tools, and leaves the drop item
		// clear.
		Pick(mouse3, dropper, "nhothuocmat", 2, drop);
		Assert.Equal(0, drop.Alpha());
		Assert.True(icon_1.activeSelf);

		Finish(icon_4);
		LoadsIn(1f, "tric_an");
	}
}

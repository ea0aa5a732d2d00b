// The tests' host: a new game, the objects a scene would hold, and a player's taps and drags.
using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Scene
{
	/// <summary>An empty scene with a camera, at time 0, and the scripts' static fields as at a new game.</summary>
	public static void New()
	{
		Engine.Reset();
		Load_buttonScenes.kt = 0;
		load_level.kt = false;
		load_level.kt1 = true;
		load_nv.kt1 = load_nv.kt2 = false;
		lb_drag.kt = true;
		GM_dressup.page = GM_dressup.itemNumber = GM_dressup_trex.page = GM_dressup_trex.itemNumber = null;
		icon_dressup.total = icon_dressup_trex.total = 1;
		btn_sound.musicPause = false;
		marginTopLeft.zooming = false;
		icon_enabled_choitrex.kt = icon_tricchoi.kt = 0;
		Camera();
	}

	public static void Camera()
	{
		GameObject camera = Make("Main Camera", null, "MainCamera", 0, 0);
		camera.transform.position = new Vector3(0, 0, -10);
		camera.With<Camera>();
	}

	public static GameObject Make(string name, GameObject parent = null, string tag = null, float x = 0, float y = 0)
	{
		GameObject go = new GameObject(name);
		go.tag = tag ?? go.tag;
		go.transform.parent = parent?.transform;
		go.transform.localPosition = new Vector3(x, y, 0);
		return go;
	}

	public static GameObject With<T>(this GameObject go, Action<T> set = null) where T : Component, new()
	{
		T component = go.AddComponent<T>();
		set?.Invoke(component);
		return go;
	}

	public static T Get<T>(this GameObject go) => go.GetComponent<T>();

	public static float Alpha(this GameObject go) => go.GetComponent<SpriteRenderer>().color.a;

	public static bool Playing(this GameObject go) => go.GetComponent<AudioSource>().isPlaying;

	/// <summary>Plays on until the level loads, on the last frame of the given time and not before.</summary>
	public static void LoadsIn(float seconds, string level)
	{
		Engine.Run(seconds - Engine.step);
		Assert.NotEqual(level, Application.loadedLevelName);
		Engine.Step();
		Assert.Equal(level, Application.loadedLevelName);
	}

	public static void Tap(GameObject go) => Engine.Tap(UnityEngine.Camera.main.WorldToScreenPoint(go.transform.position));

	/// <summary>Drags the last tapped object so the pointer ends at the world point, then plays a frame.</summary>
	public static void DragTo(float x, float y)
	{
		Engine.DragTo(UnityEngine.Camera.main.WorldToScreenPoint(new Vector3(x, y, 0)));
		Engine.Step();
	}
}

// The start: the host's part and no more. It makes the objects the intro and Scene1 scenes would
// hold, plays them on the engine stand-in, taps as a player would and prints what the scripts did.
using System;
using System.Linq;
using UnityEngine;

static class Program
{
	static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent?.transform;
		go.transform.localPosition = new Vector3(x, y, 0);
		return go;
	}

	/// <summary>
	/// Camera.main needs an active object tagged MainCamera with an enabled Camera, and the level
	/// load removes every object that isn't kept, so each scene makes its own.
	/// </summary>
	static void MakeCamera()
	{
		GameObject camera = Make("Main Camera");
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>();
	}

	/// <summary>
	/// Going to screen space and back lands on the object's centre, inside its 1 by 1 Collider2D.
	/// For play at (0, -2), with the camera at (0, 0, -10), orthographicSize 5 and 1024 by 768
	/// pixels, the point is (512, 230.4).
	/// </summary>
	static void Tap(GameObject go) => Engine.Tap(Camera.main.WorldToScreenPoint(go.transform.position));

	static string Active(params GameObject[] objects) =>
		string.Join(", ", objects.Where(o => o.activeInHierarchy).Select(o => o.name));

	static void Main()
	{
		Console.WriteLine("intro");
		MakeCamera();
		GameObject logo = Make("logo", null, 0, 2);
		logo.AddComponent<SpriteRenderer>();
		logo.AddComponent<Animator>().enabled = false;
		logo.AddComponent<load_logo>();
		GameObject play = Make("play", null, 0, -2);
		play.AddComponent<Collider2D>();
		play.AddComponent<AudioSource>();
		play.AddComponent<Load_buttonScenes>();
		Make("music", null, 4, 4).AddComponent<AudioSource>();
		Make("nhacnen1").AddComponent<AudioSource>();
		// Run(1) is 50 frames of 0.02 s, and the first of them calls Awake and Start on each
		// script. Run(1.5f) then adds 75 frames, so 2.5 s have passed.
		Engine.Run(1);
		Console.WriteLine($"  after 1 s: logo scale {logo.transform.localScale}, animator enabled {logo.GetComponent<Animator>().enabled}");
		Engine.Run(1.5f);
		Console.WriteLine($"  after 2.5 s: logo scale {logo.transform.localScale}, animator enabled {logo.GetComponent<Animator>().enabled}");
		Tap(play);
		Console.WriteLine($"  tapped play: its collider enabled {play.GetComponent<Collider2D>().enabled}");
		int frames = 0;
		// LoadLevel only records the name, and the level changes at the end of that Step, so
		// frames counts up to and including it.
		while (Application.loadedLevelName != "Scene1")
		{
			Engine.Step();
			frames++;
		}
		Console.WriteLine($"  level {Application.loadedLevelName} loaded {frames * Time.deltaTime:F2} s after the tap");
		// Find sees only active objects still in the engine, so this names those kept through the
		// load by DontDestroyOnLoad on themselves or on a parent.
		Console.WriteLine($"  kept: {string.Join(", ", new[] { "logo", "play", "music", "nhacnen1" }.Where(n => GameObject.Find(n) != null))}");

		Console.WriteLine("Scene1");
		MakeCamera();
		GameObject egg = Make("o trung", null, 0, 1);
		GameObject whole = Make("trung", egg);
		GameObject hatched = Make("trung_no", egg);
		hatched.SetActive(false);
		egg.AddComponent<AudioSource>();
		egg.AddComponent<load_trung>();
		GameObject start = Make("start", null, 0, -3);
		start.AddComponent<SpriteRenderer>();
		start.AddComponent<Collider2D>().enabled = false;
		load_level level = start.AddComponent<load_level>();
		// These are set before the next Step, where load_level's Awake and Start first run, so
		// both fields are already filled when those see them.
		level.s = Make("s");
		level.s1 = Make("s1");
		level.s1.SetActive(false);
		GameObject startSprite = Make("start sprite", null, 0, -4);
		startSprite.AddComponent<SpriteRenderer>();
		startSprite.AddComponent<load_button>();
		Engine.Run(1);
		Console.WriteLine($"  after 1 s: egg shows {Active(whole, hatched)}, sound {egg.GetComponent<AudioSource>().isPlaying}, start sprite alpha {startSprite.GetComponent<SpriteRenderer>().color.a}");
		Engine.Run(2.5f);
		Console.WriteLine($"  after 3.5 s: egg shows {Active(whole, hatched)}, sound {egg.GetComponent<AudioSource>().isPlaying}, start collider enabled {start.GetComponent<Collider2D>().enabled}");
		Tap(start);
		Engine.Run(1);
		Console.WriteLine($"  tapped start, after 1 s: start shown {start.activeSelf}, panel {Active(level.s, level.s1)} active");
	}
}

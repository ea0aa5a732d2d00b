// Stand-in for the Unity engine, which can't run here (not Unity's code): Application, Debug,
// Input and Time. No scene file is read and no browser opens.
using System;

namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		/// <summary>The stand-in's own: the last URL OpenURL was given.</summary>
		public static string openedURL { get; internal set; }

		/// <summary>At the end of the frame, every object not kept by DontDestroyOnLoad goes.</summary>
		public static void LoadLevel(string name) => Engine.levelToLoad = name;

		public static void OpenURL(string url)
		{
			openedURL = url;
			Console.WriteLine("OpenURL " + url);
		}
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Input
	{
		public static Vector3 mousePosition { get; internal set; }
	}

	/// <summary>A fixed step per frame, never the wall clock.</summary>
	public static class Time
	{
		public static float time => Engine.frame * Engine.step;
		public static float deltaTime => Engine.step;
	}
}

// Stand-in for the Unity engine, which can't run here (not Unity's code): the built-in components
// the scripts use. Nothing is drawn or heard; each keeps the state a player would see.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Sprite : Object
	{
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = new Color(1, 1, 1, 1);
	}

	/// <summary>A box of size around the transform's position.</summary>
	public class Collider2D : Behaviour
	{
		public Vector2 size { get; set; } = new Vector2(1, 1);

		internal bool Holds(Vector3 point) =>
			Math.Abs(point.x - transform.position.x) <= size.x / 2 && Math.Abs(point.y - transform.position.y) <= size.y / 2;

		internal bool Overlaps(Collider2D other) =>
			Math.Abs(other.transform.position.x - transform.position.x) < (size.x + other.size.x) / 2
			&& Math.Abs(other.transform.position.y - transform.position.y) < (size.y + other.size.y) / 2;
	}

	public class Rigidbody2D : Component
	{
		public float gravityScale { get; set; } = 1;
	}

	public class Animator : Behaviour
	{
		/// <summary>The stand-in's own: the state last played. There are no clips.</summary>
		public string state { get; private set; }

		public void Play(string stateName) => state = stateName;
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play() => isPlaying = true;

		public void Pause() => isPlaying = false;
	}

	public static class AudioListener
	{
		public static bool pause { get; set; }
	}

	/// <summary>An orthographic camera; the point conversions agree with each other.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize { get; set; } = 5;
		// Unity reads these from the screen; the stand-in's host may set them.
		public int pixelWidth { get; set; } = 1024;
		public int pixelHeight { get; set; } = 768;

		/// <summary>The first active Camera on an object tagged MainCamera.</summary>
		public static Camera main => Engine.Active().Where(o => o.tag == "MainCamera")
			.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

		float halfWidth => orthographicSize * pixelWidth / pixelHeight;

		public Vector3 ViewportToWorldPoint(Vector3 position)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (2 * position.x - 1) * halfWidth, c.y + (2 * position.y - 1) * orthographicSize, c.z + position.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position) =>
			ViewportToWorldPoint(new Vector3(position.x / pixelWidth, position.y / pixelHeight, position.z));

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 c = transform.position;
			return new Vector3(((position.x - c.x) / halfWidth + 1) / 2 * pixelWidth,
				((position.y - c.y) / orthographicSize + 1) / 2 * pixelHeight, position.z - c.z);
		}
	}
}

// Stand-in for the Unity engine, which can't run here (not Unity's code): the frame loop, and the
// host's controls that a player or a test drives it with.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float step = 0.02f;
		internal static int frame;
		internal static string levelToLoad;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<GameObject> destroys = new List<GameObject>();
		static readonly List<Timed> timed = new List<Timed>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();
		static GameObject tapped;

		class Timed
		{
			public MonoBehaviour owner;
			public int due;
			public string method;
			public IEnumerator routine;
		}

		/// <summary>One frame: Awake and Start, trigger contacts, Update, due Invokes and coroutines,
		/// then destroys and a pending LoadLevel.</summary>
		public static void Step()
		{
			frame++;
			foreach (MonoBehaviour b in Behaviours().Where(b => !b.started).ToList())
			{
				if (!b.gameObject.activeInHierarchy)
					continue;
				b.started = true;
				b.Send("Awake");
				b.Send("Start");
			}
			Contacts();
			foreach (MonoBehaviour b in Behaviours().Where(b => b.started).ToList())
				if (b.enabled && b.gameObject.activeInHierarchy)
					b.Send("Update");
			foreach (Timed t in timed.Where(t => t.due <= frame).ToList())
			{
				timed.Remove(t);
				if (t.owner.gameObject.destroyed)
					continue;
				if (t.routine == null)
					t.owner.Send(t.method);
				else if (t.owner.gameObject.activeInHierarchy)
					Resume(t.owner, t.routine);
			}
			EndOfFrame();
		}

		public static void Run(float seconds)
		{
			for (int i = Frames(seconds); i > 0; i--)
				Step();
		}

		/// <summary>Sends OnMouseDown to the object under the screen point: active, with an enabled
		/// Collider2D holding it; the smallest z, then the one made last.</summary>
		public static void Tap(Vector3 screenPoint)
		{
			Input.mousePosition = screenPoint;
			Vector3 point = Camera.main.ScreenToWorldPoint(screenPoint);
			tapped = Active().Where(o => o.GetComponent<Collider2D>() is Collider2D c && c.enabled && c.Holds(point))
				.OrderBy(o => o.transform.position.z).ThenByDescending(o => objects.IndexOf(o)).FirstOrDefault();
			tapped?.SendToAll("OnMouseDown");
		}

		/// <summary>Moves the pointer and sends OnMouseDrag to the object last tapped.</summary>
		public static void DragTo(Vector3 screenPoint)
		{
			Input.mousePosition = screenPoint;
			if (tapped != null && !tapped.destroyed)
				tapped.SendToAll("OnMouseDrag");
		}

		/// <summary>Empties the scene and sets time to 0.</summary>
		public static void Reset()
		{
			objects.Clear();
			destroys.Clear();
			timed.Clear();
			contacts.Clear();
			levelToLoad = null;
			tapped = null;
			frame = 0;
			Input.mousePosition = default;
			Application.loadedLevelName = "";
			Application.openedURL = null;
			AudioListener.pause = false;
		}

		internal static int Frames(float seconds) => Math.Max(0, (int)Math.Ceiling(seconds / step - 1e-3));

		internal static IEnumerable<GameObject> Active() => objects.Where(o => o.activeInHierarchy);

		static IEnumerable<MonoBehaviour> Behaviours() => objects.SelectMany(o => o.components.OfType<MonoBehaviour>());

		internal static void Schedule(MonoBehaviour owner, float seconds, string method, IEnumerator routine)
		{
			if (!owner.gameObject.destroyed)
				timed.Add(new Timed { owner = owner, due = frame + Frames(seconds), method = method, routine = routine });
		}

		/// <summary>Runs the coroutine to its next yield and schedules the rest while its object is active.</summary>
		internal static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext() && owner.gameObject.activeInHierarchy)
				Schedule(owner, routine.Current is WaitForSeconds wait ? wait.seconds : step, null, routine);
		}

		internal static void StopInactiveCoroutines() =>
			timed.RemoveAll(t => t.routine != null && !t.owner.gameObject.activeInHierarchy);

		/// <summary>Calls the message by reflection, private methods included, if the behaviour has it.</summary>
		internal static void Send(MonoBehaviour behaviour, string message, object[] args)
		{
			Type type = behaviour.GetType();
			if (!methods.TryGetValue((type, message), out MethodInfo method))
				methods[(type, message)] = method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : args, null);
		}

		/// <summary>OnTriggerEnter2D when two enabled colliders on active objects begin to overlap,
		/// OnTriggerStay2D on each frame they still do, to both objects.</summary>
		static void Contacts()
		{
			List<Collider2D> colliders = Active().SelectMany(o => o.components.OfType<Collider2D>()).Where(c => c.enabled).ToList();
			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
					if (colliders[i].gameObject != colliders[j].gameObject && colliders[i].Overlaps(colliders[j]))
						now.Add((colliders[i], colliders[j]));
			foreach ((Collider2D a, Collider2D b) in now)
			{
				string message = contacts.Contains((a, b)) ? "OnTriggerStay2D" : "OnTriggerEnter2D";
				a.gameObject.SendToAll(message, b);
				b.gameObject.SendToAll(message, a);
			}
			contacts = now;
		}

		static void EndOfFrame()
		{
			if (levelToLoad != null)
			{
				destroys.AddRange(objects.Where(o => !Kept(o)));
				Application.loadedLevelName = levelToLoad;
				levelToLoad = null;
			}
			foreach (GameObject go in destroys.ToList())
				Remove(go);
			destroys.Clear();
		}

		static bool Kept(GameObject go) => go.kept || (go.transform.parent != null && Kept(go.transform.parent.gameObject));

		static void Remove(GameObject go)
		{
			foreach (Transform child in go.transform)
				Remove(child.gameObject);
			go.destroyed = true;
			objects.Remove(go);
			timed.RemoveAll(t => t.owner.gameObject == go);
		}
	}
}

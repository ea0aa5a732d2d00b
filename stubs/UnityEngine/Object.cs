// Stand-in for the Unity engine, which can't run here (not Unity's code): Object, GameObject,
// Component, Behaviour and MonoBehaviour, with the members the scripts call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>Takes effect at the end of the frame, for the object and its children.</summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject go)
				Engine.destroys.Add(go);
		}

		/// <summary>Keeps the object and its children through Application.LoadLevel.</summary>
		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept, destroyed;
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public string tag { get; set; } = "Untagged";
		public Transform transform { get; }
		public GameObject gameObject => this;
		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>Deactivating stops the coroutines of the behaviours that are no longer active.</summary>
		public void SetActive(bool value)
		{
			active = value;
			if (!value)
				Engine.StopInactiveCoroutines();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public static GameObject Find(string name) => Engine.Active().FirstOrDefault(o => o.name == name);

		public static GameObject FindGameObjectWithTag(string tag) => Engine.Active().FirstOrDefault(o => o.tag == tag);

		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Active().Where(o => o.tag == tag).ToArray();

		internal void SendToAll(string message, params object[] args)
		{
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
				behaviour.Send(message, args);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		/// <summary>This object's component, else the nearest parent's.</summary>
		public T GetComponentInParent<T>()
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				T component = t.gameObject.GetComponent<T>();
				if (component != null)
					return component;
			}
			return default;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>Runs to the first yield now, then resumes on engine time.</summary>
		public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);

		/// <summary>Calls the method by name when due, also while the object is inactive.</summary>
		public void Invoke(string methodName, float time) => Engine.Schedule(this, time, methodName, null);

		internal void Send(string message, params object[] args) => Engine.Send(this, message, args);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}

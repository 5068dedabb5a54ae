// Stand-in for the Unity engine (not the engine): a scene object, its components and its active state.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject : Object
	{
		internal bool activeSelf = true, kept;
		internal List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Player.objects.Add(this);
		}

		internal bool live { get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.live); } }

		public bool active { get { return live; } set { SetActive(value); } }

		public Camera camera { get { return GetComponent<Camera>(); } }

		public void SetActive(bool value)
		{
			if (activeSelf == value || destroyed)
				return;
			bool was = live;
			activeSelf = value;
			if (live && !was)
				Wake();
			else if (was && !live)
				Sleep();
		}

		// Awake (once) and OnEnable, component by component, then the active children.
		internal void Wake()
		{
			foreach (var c in components.ToArray())
				if (c is Behaviour b && !b.destroyed && live)
				{
					if (!b.awoken)
					{
						b.awoken = true;
						b.Send("Awake");
					}
					if (b.enabled && live)
						b.Send("OnEnable");
				}
			foreach (var t in transform.children.ToArray())
				if (t.gameObject.activeSelf)
					t.gameObject.Wake();
		}

		internal void Sleep()
		{
			foreach (var c in components.ToArray())
				if (c is Behaviour b && b.awoken && b.enabled)
				{
					Player.StopCoroutines(b);
					b.Send("OnDisable");
				}
			foreach (var t in transform.children.ToArray())
				if (t.gameObject.activeSelf)
					t.gameObject.Sleep();
		}

		internal void Kill()
		{
			destroyed = true;
			Player.objects.Remove(this);
			foreach (var c in components)
				c.destroyed = true;
			foreach (var t in transform.children)
				t.gameObject.Kill();
		}

		public T GetComponent<T>()
		{
			foreach (var c in components)
				if (c is T t && !c.destroyed)
					return t;
			return default(T);
		}

		public T[] GetComponentsInChildren<T>()
		{
			var found = new List<T>();
			Collect(found);
			return found.ToArray();
		}

		void Collect<T>(List<T> found)
		{
			if (!live)
				return;
			foreach (var c in components)
				if (c is T t)
					found.Add(t);
			foreach (var child in transform.children)
				child.gameObject.Collect(found);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			if (c is Behaviour b && live)
			{
				b.awoken = true;
				b.Send("Awake");
				if (b.enabled && live)
					b.Send("OnEnable");
			}
			return c;
		}

		public void SendMessage(string methodName, object value = null)
		{
			if (live)
				foreach (var c in components.ToArray())
					if (c is MonoBehaviour b)
						b.Send(methodName, value);
		}

		public static GameObject Find(string name)
		{
			foreach (var g in Player.objects)
				if (g.live && g.name == name)
					return g;
			return null;
		}

		public static GameObject FindWithTag(string tag)
		{
			foreach (var g in Player.objects)
				if (g.live && g.tag == tag)
					return g;
			return null;
		}
	}
}

// Stand-in for the Unity engine (not the engine): the base of every engine object, its cloning and
// its destruction, as ../shared/engine.md describes them.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool Dead(Object o) { return (object)o == null || o.destroyed; }
		public static bool operator ==(Object a, Object b) { return Dead(a) || Dead(b) ? Dead(a) && Dead(b) : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !Dead(o); }

		public static Object Instantiate(Object original) { return Clone(original, false, new Vector3(), Quaternion.identity); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Clone(original, true, position, rotation); }

		static Object Clone(Object original, bool posed, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<Object, Object>();
			var source = original as GameObject ?? ((Component)original).gameObject;
			var root = Copy(source, null, map);
			root.transform.localPosition = posed ? position : source.transform.position;
			root.transform.localRotation = posed ? rotation : source.transform.rotation;
			foreach (var clone in map.Values)
				if (clone is Component c && !(c is Transform))
					Remap(c, map);
			if (root.activeSelf)
				root.Wake();
			return map[original];
		}

		static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var go = new GameObject(source.name) { tag = source.tag, activeSelf = source.activeSelf };
			map[source] = go;
			map[source.transform] = go.transform;
			go.transform.localPosition = source.transform.localPosition;
			go.transform.localRotation = source.transform.localRotation;
			go.transform.localScale = source.transform.localScale;
			if (parent != null)
				go.transform.Attach(parent);
			foreach (var c in source.components)
			{
				if (c is Transform)
					continue;
				var k = (Component)c.MemberwiseClone();
				if (k is Behaviour b)
					b.awoken = b.started = false;
				go.components.Add(k);
				map[c] = k;
			}
			foreach (var child in source.transform.children)
				Copy(child.gameObject, go.transform, map);
			return go;
		}

		// Fields that point inside the cloned hierarchy are pointed at the clone's counterparts.
		static void Remap(Component c, Dictionary<Object, Object> map)
		{
			for (var t = c.GetType(); t != null; t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					var v = f.GetValue(c);
					if (v is Object o && map.TryGetValue(o, out var n))
						f.SetValue(c, n);
					else if (v is Object[] a)
					{
						var copy = (Array)a.Clone();
						for (int i = 0; i < a.Length; i++)
							if (a[i] is Object e && map.TryGetValue(e, out var m))
								copy.SetValue(m, i);
						f.SetValue(c, copy);
					}
				}
		}

		public static void Destroy(Object obj, float t = 0)
		{
			if (obj)
				Player.destroys.Add(new Player.Later { target = obj, due = Player.clock + t });
		}

		public static void DestroyImmediate(Object obj)
		{
			if (!obj)
				return;
			if (obj is GameObject go)
			{
				if (go.live)
					go.Sleep();
				if (go.transform.parent != null)
					go.transform.parent.children.Remove(go.transform);
				go.Kill();
			}
			else if (!(obj is Transform))
			{
				var c = (Component)obj;
				if (c is Behaviour b && b.awoken && b.enabled && c.gameObject.live)
					b.Send("OnDisable");
				c.gameObject.components.Remove(c);
				c.destroyed = true;
			}
		}

		public static void DontDestroyOnLoad(Object target)
		{
			var t = (target as GameObject ?? ((Component)target).gameObject).transform;
			while (t.parent != null)
				t = t.parent;
			t.gameObject.kept = true;
		}
	}
}

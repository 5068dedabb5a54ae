// Stand-in for the Unity engine (not the engine): the host's hand. It runs one frame of a given
// length, presses a key for the next frame and sets an input axis; `scenes` is the build's scene
// list. It also holds what the engine keeps between frames.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Player
	{
		public static string[] scenes = new string[0];

		internal class Later
		{
			public Object target;
			public string method;
			public double due;
		}

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double due;
			public int frame;
		}

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Later> invokes = new List<Later>(), destroys = new List<Later>();
		static List<Routine> routines = new List<Routine>();
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		static HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		internal static Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static double clock;
		static double fixedTime;
		static int frame, level = -1;
		static AsyncOperation loading;

		public static void Press(KeyCode key) { pressed.Add(key); }

		public static void Axis(string name, float value) { axes[name] = value; }

		public static void Frame(float seconds)
		{
			frame++;
			keys = pressed;
			pressed = new HashSet<KeyCode>();
			if (level >= 0)
			{
				Application.loadedLevel = level;
				level = -1;
				if (loading != null)
					loading.isDone = true;
				else
					foreach (var g in objects.ToArray())
						if (g.transform.parent == null && !g.kept)
							Object.DestroyImmediate(g);
			}
			float dt = seconds * Time.timeScale;
			clock += dt;
			var all = new List<Behaviour>();
			foreach (var g in objects.ToArray())
				foreach (var c in g.components)
					if (c is Behaviour b)
						all.Add(b);
			for (fixedTime += dt; fixedTime >= Time.fixedDeltaTime - 1e-6; fixedTime -= Time.fixedDeltaTime)
			{
				Time.deltaTime = Time.fixedDeltaTime;
				Each(all, "FixedUpdate", false);
				foreach (var r in Components<Rigidbody>())
					if (!r.isKinematic)
					{
						if (r.useGravity)
							r.velocity += Physics.gravity * Time.fixedDeltaTime;
						r.velocity *= Math.Max(0, 1 - r.drag * Time.fixedDeltaTime);
						r.angularVelocity *= Math.Max(0, 1 - r.angularDrag * Time.fixedDeltaTime);
						r.position += r.velocity * Time.fixedDeltaTime;
						float turn = r.angularVelocity.magnitude, half = turn * Time.fixedDeltaTime / 2;
						if (turn > 0)
						{
							Vector3 axis = r.angularVelocity * ((float)Math.Sin(half) / turn);
							r.transform.rotation = new Quaternion(axis.x, axis.y, axis.z, (float)Math.Cos(half)) * r.transform.rotation;
						}
					}
			}
			Time.deltaTime = dt;
			foreach (var b in all)
				if (b.running && !b.started)
				{
					b.started = true;
					b.Send("Start");
				}
			Each(all, "Update", true);
			foreach (var r in routines.ToArray())
				if (routines.Contains(r) && r.frame != frame)
				{
					if (!r.owner || !r.owner.gameObject.live)
						routines.Remove(r);
					else if (r.body.Current is AsyncOperation a ? a.isDone : r.due <= clock + 1e-5)
						Step(r);
				}
			Each(all, "LateUpdate", true);
			Each(all, "OnGUI", true);
			foreach (var l in Due(invokes))
				if (l.target)
					((Behaviour)l.target).Send(l.method);
			foreach (var l in Due(destroys))
				Object.DestroyImmediate(l.target);
			keys.Clear();
		}

		static void Each(List<Behaviour> all, string method, bool started)
		{
			foreach (var b in all)
				if (b.running && (b.started || !started))
					b.Send(method);
		}

		static List<Later> Due(List<Later> list)
		{
			var due = list.FindAll(l => l.due <= clock + 1e-5);
			list.RemoveAll(due.Contains);
			return due;
		}

		internal static void Load(int index, AsyncOperation async)
		{
			level = index;
			loading = async;
		}

		// Runs to the first yield at once; then waits a frame, the scaled seconds, or the operation.
		internal static void Run(MonoBehaviour owner, IEnumerator body)
		{
			var r = new Routine { owner = owner, body = body };
			routines.Add(r);
			Step(r);
		}

		static void Step(Routine r)
		{
			r.frame = frame;
			if (!r.body.MoveNext())
				routines.Remove(r);
			else if (r.body.Current is WaitForSeconds w)
				r.due = clock + w.seconds;
			else
				r.due = clock;
		}

		internal static void StopCoroutines(Behaviour owner) { routines.RemoveAll(r => ReferenceEquals(r.owner, owner)); }

		internal static List<T> Components<T>() where T : Component
		{
			var found = new List<T>();
			foreach (var g in objects)
				if (g.live)
					foreach (var c in g.components)
						if (c is T t)
							found.Add(t);
			return found;
		}
	}
}

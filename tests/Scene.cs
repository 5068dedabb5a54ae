using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from a clean scene and clean statics (the scripts' and the stand-in's), and
// reads what the scripts and the stand-ins print.
public class Scene
{
	static List<(FieldInfo field, object value)> initial;
	protected StringWriter log = new StringWriter();

	public Scene()
	{
		if (initial == null)
		{
			initial = new List<(FieldInfo, object)>();
			foreach (var t in typeof(tik).Assembly.GetTypes().Concat(typeof(GameObject).Assembly.GetTypes()))
				if (!t.Name.Contains('<') && !t.ContainsGenericParameters)
				{
					RuntimeHelpers.RunClassConstructor(t.TypeHandle);
					foreach (var f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
						if (!f.IsLiteral && !f.IsInitOnly)
							initial.Add((f, f.GetValue(null)));
				}
		}
		// Arrays and collections start anew, with the length they had at first.
		foreach (var (f, v) in initial)
			f.SetValue(null, v is Array a ? Array.CreateInstance(a.GetType().GetElementType(), a.Length)
				: v is IEnumerable && !(v is string) ? Activator.CreateInstance(v.GetType()) : v);
		Console.SetOut(log);
	}

	protected static GameObject Go(string name, GameObject parent = null, bool active = true)
	{
		var g = new GameObject(name);
		g.SetActive(active);
		if (parent != null)
			g.transform.parent = parent.transform;
		return g;
	}

	// A script as a loaded scene holds it: its object is built inactive, filled, then activated.
	protected static T Make<T>(string name, Action<T> fill = null, GameObject parent = null) where T : Component, new()
	{
		var g = Go(name, parent, false);
		var s = g.AddComponent<T>();
		fill?.Invoke(s);
		g.SetActive(true);
		return s;
	}

	protected static void Frames(int count, float seconds = 0.1f)
	{
		for (int i = 0; i < count; i++)
			Player.Frame(seconds);
	}

	protected int Count(string line) { return log.ToString().Split('\n').Count(l => l.Trim() == line); }
}

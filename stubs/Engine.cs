// Stand-in for the Unity engine (not the engine): time, input, levels, saved values, the screen,
// the log, editor gizmos and raycasts, as src/ uses them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { Escape = 27 }

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class Time
	{
		public static float deltaTime, timeScale = 1, fixedDeltaTime = 0.02f;
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) { return Player.keys.Contains(key); }

		public static float GetAxis(string axisName)
		{
			Player.axes.TryGetValue(axisName, out float value);
			return value;
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class AsyncOperation
	{
		public bool isDone { get; internal set; }
	}

	// Scenes are engine data: a load records the level and, unless additive, removes at the next
	// frame's start every object that DontDestroyOnLoad did not keep.
	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static int targetFrameRate;

		public static void LoadLevel(int index) { Player.Load(index, null); }

		public static void LoadLevel(string name)
		{
			int index = Array.IndexOf(Player.scenes, name);
			if (index < 0)
				Debug.Log("Level '" + name + "' is not in the build's scene list");
			else
				LoadLevel(index);
		}

		public static AsyncOperation LoadLevelAdditiveAsync(string levelName)
		{
			var async = new AsyncOperation();
			Player.Load(Array.IndexOf(Player.scenes, levelName), async);
			return async;
		}

		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }

		public static void Quit() { Debug.Log("Quit"); }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> values = new Dictionary<string, int>();

		public static bool HasKey(string key) { return values.ContainsKey(key); }

		public static int GetInt(string key)
		{
			values.TryGetValue(key, out int value);
			return value;
		}

		public static void SetInt(string key, int value) { values[key] = value; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	// Editor drawing: nothing to draw.
	public static class Gizmos
	{
		public static Color color;

		public static void DrawSphere(Vector3 center, float radius) { }

		public static void DrawWireSphere(Vector3 center, float radius) { }
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);

		// Hits the box (center and size about its position) of an active BoxCollider that lies ahead
		// within maxDistance; a box that holds the origin is not hit.
		public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance)
		{
			Vector3 d = direction.normalized;
			foreach (var box in Player.Components<BoxCollider>())
			{
				Vector3 low = box.transform.position + box.center - box.size / 2, high = low + box.size;
				float near = float.NegativeInfinity, far = float.PositiveInfinity;
				for (int i = 0; i < 3; i++)
				{
					if (d[i] == 0)
					{
						if (origin[i] < low[i] || origin[i] > high[i])
							far = -1;
						continue;
					}
					float a = (low[i] - origin[i]) / d[i], b = (high[i] - origin[i]) / d[i];
					near = Math.Max(near, Math.Min(a, b));
					far = Math.Min(far, Math.Max(a, b));
				}
				if (near <= far && near >= 0 && near <= maxDistance)
					return true;
			}
			return false;
		}
	}
}

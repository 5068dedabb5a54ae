/*
 * Base class for the tests. Its constructor snapshots every writable static field once, restores
 * them before each test, and routes Console output into log for Count. The helpers build objects
 * the way a loaded scene would: inactive, filled, then activated. Frames advances the engine
 * through Player.Frame. Level, Agent and Rig assemble the named objects the game scripts look up.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from clean statics (the scripts' and the stand-in's) and reads what is printed.
public class Scene
{
	/// <summary>
	/// Each entry is a static field with its value, taken once across all test instances.
	/// </summary>
	static List<(FieldInfo field, object value)> initial;
	protected StringWriter log = new StringWriter();

	public Scene()
	{
		if (initial == null)
		{
			initial = new List<(FieldInfo, object)>();
			// The snapshot covers the scripts' assembly and the engine's. Open generic types are
			// skipped, since their statics cannot be read.
			foreach (var t in typeof(tik).Assembly.GetTypes().Concat(typeof(GameObject).Assembly.GetTypes()))
				if (!t.Name.Contains('<') && !t.ContainsGenericParameters)
				{
					// Running the class constructor first makes the snapshot hold initialised
					// values, not defaults.
					RuntimeHelpers.RunClassConstructor(t.TypeHandle);
					foreach (var f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
						if (!f.IsLiteral && !f.IsInitOnly)
							initial.Add((f, f.GetValue(null)));
				}
		}
		// Arrays and collections start anew.
		foreach (var (f, v) in initial)
			f.SetValue(null, v is Array a ? Array.CreateInstance(a.GetType().GetElementType(), a.Length)
				: v is IEnumerable && !(v is string) ? Activator.CreateInstance(v.GetType()) : v);
		// Output is redirected per test instance, so Count only sees the current test's lines.
		Console.SetOut(log);
	}

	protected static GameObject Go(string name, GameObject parent = null, bool active = true)
	{
		var g = new GameObject(name);
		// SetActive runs before parenting, so an object built inactive is never briefly active
		// under its parent.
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
		// The fill runs while the object is inactive, so the script's activation-time code sees
		// the filled fields.
		fill?.Invoke(s);
		g.SetActive(true);
		return s;
	}

	protected static void Frames(int count, float seconds = 0.1f)
	{
		for (int i = 0; i < count; i++)
			Player.Frame(seconds);
	}

	// A trigger with that tag, delivered as the engine would.
	protected static void Hit(Component target, string tag)
	{
		// The collider sits on a new object named after the tag. Hit sends OnTriggerEnter
		// directly, without frames.
		var other = C<BoxCollider>(tag);
		other.tag = tag;
		target.gameObject.SendMessage("OnTriggerEnter", other);
	}

	/// <summary>
	/// Only whole lines equal after trimming are counted; substrings are not.
	/// </summary>
	protected int Count(string line) { return log.ToString().Split('\n').Count(l => l.Trim() == line); }

	protected static Vector3 V(float x, float y, float z) { return new Vector3(x, y, z); }

	/// <summary>
	/// Each call creates a new object, so components made with C never share an object.
	/// </summary>
	protected static T C<T>(string name = "part") where T : Component, new() { return Go(name).AddComponent<T>(); }

	// The ad agent: IAS_Manager and tik, with tik's level marker.
	protected static tik Agent()
	{
		// The agent is deactivated before tik is added, so nowlev is assigned before tik
		// activates.
		var agent = Make<IAS_Manager>("AdmobAdAgent").gameObject;
		agent.SetActive(false);
		var t = agent.AddComponent<tik>();
		t.nowlev = Go("nowlev", agent);
		agent.SetActive(true);
		return t;
	}

	// The level's screens and cameras, as gamestate, missle and manabar find them.
	protected static gamestate Level()
	{
		// Main Camera sits under CarRig with arrow_pointer beneath it, and sky slot 1 is the main
		// camera. GAME holds GUI, and WinScreen starts inactive with its AnimationContainer.
		var rig = Go("CarRig");
		var cam = Go("Main Camera", rig);
		cam.AddComponent<Camera>();
		cam.AddComponent<AudioListener>();
		Go("arrow_pointer", cam);
		var skyCam = C<Camera>("SkyboxCamera");
		Make<RealSky>("SkyBox", s => s.cameras = new[] { skyCam, cam.camera }, rig);
		C<GUITexture>("back");
		Make<colora>("Colours", c => c.c11 = Color.green);
		var game = Go("GameScreen");
		Go("GUI", Go("GAME", game));
		var win = Go("WinScreen", null, false);
		Go("AnimationContainer", win);
		return Make<gamestate>("LevelControl", g => { g.gamescreen = game; g.winscreen = win; g.unwater = Go("UnWater", null, false); g.refuel = Go("Refuel", null, false); g.bigbang = Go("BigBang", null, false); });
	}

	// The car and its controls, as playo and zwaterb's respawn find them: all on, wings open.
	protected class Rig
	{
		/// <summary>
		/// Field initialisers run before the constructor body, so Spawn and _Car exist when it
		/// positions them.
		/// </summary>
		public Transform positioncar = Go("Spawn").transform;
		public GameObject car = Go("_Car"), wings, accl, fly, siren, turbines, sirenobj;

		public Rig()
		{
			positioncar.position = new Vector3(1, 2, 3);
			car.transform.position = new Vector3(50, 0, 0);
			car.AddComponent<Rigidbody>().velocity = new Vector3(9, 0, 0);
			car.GetComponent<Rigidbody>().isKinematic = true;
			// The wings are open at full size and the buttons are green, so AssertReset can tell
			// whether a reset happened.
			wings = Make<wingsanim>("Wings", w => { w.open = true; w.size = w.maxsize = 1; }, car).gameObject;
			accl = Button("accl");
			fly = Button("fly");
			siren = Button("siren");
			turbines = Make<turbines>("Turbines", u => { u.l = C<ParticleSystem>(); u.r = C<ParticleSystem>(); u.lg = C<ParticleSystem>(); u.rg = C<ParticleSystem>(); u.audi = C<AudioSource>(); u.fire = true; u.col = 1; }).gameObject;
			sirenobj = Make<siren>("Siren", s => { s.siren1 = C<Light>(); s.siren2 = C<Light>(); s.ss1 = C<Light>(); s.ss2 = C<Light>(); s.audi = C<AudioSource>(); s.playings = true; }).gameObject;
		}

		// Fills the script's fields of the same names.
		public void Fill(object script)
		{
			// Every public field of Rig must exist on the script under the same name, or GetField
			// returns null and the call throws.
			foreach (var f in GetType().GetFields())
				script.GetType().GetField(f.Name).SetValue(script, f.GetValue(this));
		}

		static GameObject Button(string name)
		{
			var b = Make<green>(name);
			b.gameObject.AddComponent<Image>().color = Color.green;
			return b.gameObject;
		}

		/// <summary>
		/// A reset is expected to move the car to the spawn, zero its velocity, close and shrink
		/// the wings, whiten accl, and stop the siren and turbines.
		/// </summary>
		public void AssertReset()
		{
			Assert.Equal(positioncar.position, car.transform.position);
			Assert.Equal(new Vector3(), car.GetComponent<Rigidbody>().velocity);
			Assert.False(wings.GetComponent<wingsanim>().open);
			Assert.Equal(0, wings.transform.localScale.z);
			Assert.Equal(Color.white, accl.GetComponent<Image>().color);
			Assert.False(sirenobj.GetComponent<siren>().playings);
			Assert.False(turbines.GetComponent<turbines>().fire);
		}
	}
}

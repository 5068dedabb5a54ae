/*
 * Xunit tests for the chase: rocket launching and reloading, missile flight and hits, lock-on
 * rules and the camera-follow scripts. Launcher builds the shared fixture: a car moving at 30
 * along z, a robber 100 ahead, and an inactive Prefabs root holding the missile template with its
 * camera rig and trail. Scene.Level supplies the screens and cameras the missile and win logic
 * look up by name.
 */
using UnityEngine;
using Xunit;

public class ChaseTests : Scene
{
	// The car with its launchers, the robber, and the missile prefab with its camera rig and trail.
	static rocket Launcher(out missle prefab)
	{
		// Gravity is off and the velocity is fixed, so the car's motion per frame is predictable.
		var car = Go("_Car");
		car.AddComponent<Rigidbody>().useGravity = false;
		car.GetComponent<Rigidbody>().velocity = V(0, 0, 30);
		Go("robercar").transform.position = V(0, 0, 100);
		// The test only uses checklook through its name; renaming it to "lock" is how a lock is
		// signalled.
		Go("checklook");
		// lmiss, rmiss, lcam and rcam are children of _Car. The first frame is expected to remove
		// lcam.
		Go("lmiss", car);
		Go("rmiss", car);
		Go("lcam", car);
		Go("rcam", car);
		// The Prefabs root is inactive, so the spark and missile template do not run and are not
		// found by GameObject.Find.
		var prefabs = Go("Prefabs", null, false);
		var spark = Go("Spark", prefabs);
		var m = Make<missle>("Missile", x => { x.sparcle = spark; x.automaticSparcle = 2; x.explosived = x.autospeed = true; x.defaultspeed = 50; x.speedadd = 1; }, prefabs);
		// The rig starts inactive with a kinematic body. missleflycam follows the missile at speed
		// 50.
		m.camerarig = Go("CameraRig", m.gameObject, false);
		m.camerarig.AddComponent<Rigidbody>().isKinematic = true;
		var follow = m.camerarig.AddComponent<missleflycam>();
		follow.MissleTransform = m.transform;
		follow.speed = 50;
		m.mycam = Go("MissileCam", m.camerarig).AddComponent<Camera>();
		m.mycam.enabled = false;
		Go("Trail", m.gameObject).AddComponent<parentnull>();
		prefab = m;
		// The rocket is parented to the car with a reload of 1 and the template missile and model
		// assigned.
		return Make<rocket>("Rocket", r => { r._missle = m.gameObject; r.mm = Go("Model", prefabs); r.reload = 1; r.reloadAudi = spark; }, car);
	}

	[Fact]
	public void RocketFiresReloadsAndWinsOnTheWings()
	{
		var level = Level();
		var r = Launcher(out _);
		Frames(1);
		// In its first frame the rocket is expected to give each launcher side exactly one model
		// child.
		Assert.Equal(new[] { 1, 1 }, new[] { r.ml.transform.childCount, r.mr.transform.childCount });
		Assert.Null(GameObject.Find("lcam"));
		// After one launch ml is shown and mr hidden. Three launches in a row use up all ammo.
		r.launchmissle();
		Assert.True(r.ml.active && !r.mr.active);
		r.launchmissle();
		r.launchmissle();
		Assert.Equal(0, r.ammo);
		Assert.False(r.ml.active);
		var first = GameObject.Find("Missile").transform;
		Vector3 start = first.position;
		Frames(1);
		// At defaultspeed 50, one 0.1 s frame moves the missile 50 × 0.1 = 5.
		Assert.Equal(5, Vector3.Distance(start, first.position), 3);
		Frames(10);
		// After 1.1 s, past the reload of 1, both launchers are refilled to 2 and shown.
		Assert.Equal(2, r.ammo);
		Assert.True(r.mr.active && r.ml.active);
		// About 2.3 s after launch, the missile and its trail are expected gone while an active
		// spark remains.
		Frames(12);
		Assert.Null(GameObject.Find("Missile"));
		Assert.Null(GameObject.Find("Trail"));
		Assert.NotNull(GameObject.Find("Spark"));

		r.launchmissle();
		var hit = GameObject.Find("Missile").transform;
		// A "boom" hit leaves the missile alive; a "ground" hit destroys it.
		Hit(hit, "boom");
		Frames(1);
		Assert.True(hit);
		Hit(hit, "ground");
		Frames(1);
		Assert.False(hit);
		r.launchmissle();
		// A missile striking "wings" is expected to show the win screen within six frames.
		Hit(GameObject.Find("Missile").transform, "wings");
		Frames(6);
		Assert.True(level.winscreen.active);
	}

	[Fact]
	public void LockedMissileHomesWithItsOwnCamera()
	{
		Level();
		var r = Launcher(out var prefab);
		// Renaming checklook to "lock" makes the next launch a locked one.
		GameObject.Find("checklook").name = "lock";
		Frames(1);
		r.launchmissle();
		var m = GameObject.Find("Missile").GetComponent<missle>();
		Vector3 start = m.transform.position;
		Camera main = GameObject.Find("Main Camera").camera, sky = GameObject.Find("SkyboxCamera").camera;
		// The launched clone must get its own enabled camera, disable the main camera and take
		// slot 1 of the sky's camera list.
		Assert.True(m.mycam.enabled && !main.enabled);
		Assert.NotSame(prefab.mycam, m.mycam);
		Assert.Same(m.mycam, m.sky.cameras[1]);
		// The rig is detached from the missile, and _Car is no longer findable, so the car is
		// expected to be deactivated.
		Assert.Null(m.camerarig.transform.parent);
		Assert.Null(GameObject.Find("_Car"));
		Frames(2);
		Assert.Equal(0, Vector3.Distance(start + V(0, 0, 20), m.transform.position), 3);
		// After two frames the missile is at start+20. The rig, following at speed 50, is at
		// start+10 (50 × 0.2 s).
		Assert.Equal(0, Vector3.Distance(start + V(0, 0, 10), m.camerarig.transform.position), 3);
		Assert.Equal(m.mycam.transform.rotation, sky.transform.rotation);
		Hit(m, "ground");
		Frames(1);
		// On a ground hit, the missile and rig are destroyed. The main camera is re-enabled and
		// restored in sky slot 1, the car returns, and GUI's local y resets to 0.
		Assert.True(main.enabled && !m && !m.camerarig);
		Assert.Same(main, m.sky.cameras[1]);
		Assert.NotNull(GameObject.Find("_Car"));
		Assert.Equal(0, GameObject.Find("GUI").transform.localPosition.y);
		r.launchmissle();
		GameObject.Find("robercar").SetActive(false);
		Frames(1);
		// With the robber inactive, a launch is expected not to take the camera or hide the car.
		Assert.True(main.enabled && GameObject.Find("_Car"));
	}

	[Fact]
	public void LockNeedsTheRobberCloseAndVisible()
	{
		var level = Level();
		var robber = Go("robercar");
		var body = robber.AddComponent<MeshRenderer>();
		GameObject arrow = Go("arrow"), dist = Go("dist"), capture = Go("capture", null, false);
		var look = Make<lookatyo>("checklook", l => { l.own = true; l.target = robber.transform; l.car = body; l.arrow = arrow; l.disttext = dist; l.capturetarger = capture; l.variabl = 10; });
		// Rows are (robber z, renderer visible, expected name), traced in order. At 50 and 115 the
		// robber is locked. At 130 it unlocks, and back at 115 it stays unlocked, so lock needs a
		// shorter distance than it takes to lose it. Hidden at 50 it unlocks; visible at 50 it
		// locks again.
		foreach (var (z, visible, name) in new[] { (50f, true, "lock"), (115f, true, "lock"), (130f, true, "unlock"), (115f, true, "unlock"), (50f, false, "unlock"), (50f, true, "lock") })
		{
			robber.transform.position = V(0, 0, z);
			body.enabled = visible;
			Frames(1);
			Assert.Equal(name, look.name);
			// The name must agree with CameraFly.locked, the capture marker shown, and the arrow
			// and distance text hidden.
			Assert.Equal(name == "lock", CameraFly.locked && capture.active && !arrow.active && !dist.active);
		}
		var bar = Make<manabar>("Bar", b => { b.recto = C<RectTransform>(); b.regenspeed = 100; b.minm = -10; });
		Frames(2);
		// Two frames at regenspeed 100 are expected to place the bar at that x, counted from minm.
		// Two more frames bring the win screen.
		Assert.Equal(-10 + 2.5f * 50.625f, bar.recto.localPosition.x, 2);
		Assert.False(level.winscreen.active);
		Frames(2);
		Assert.True(level.winscreen.active);
	}

	[Fact]
	public void CameraFlyFollowsAndTagsItsPivot()
	{
		Go("_Car");
		var robber = Go("robercar");
		robber.transform.position = V(0, 10, 50);
		var ground = C<BoxCollider>("Ground");
		ground.transform.position = V(0, -1, 0);
		Make<grounded>("Wheels", g => g.distToGround = 1);
		// The rig is assembled inactive, so CameraFly activates with its pivot and camera children
		// already in place.
		var fly = Go("CameraFly", null, false);
		fly.AddComponent<Rigidbody>().isKinematic = true;
		var pivot = Go("Pivot", fly);
		GameObject cam = Go("Main Camera", pivot), check = Go("checklook", pivot);
		var cf = fly.AddComponent<CameraFly>();
		cf.speed = 50;
		cf.distance = 5;
		cf.up = 2;
		fly.SetActive(true);
		Frames(2);
		// _Car is at the origin, so distance 5 and up 2 give (0,2,-5).
		Assert.Equal(V(0, 2, -5), fly.transform.position);
		Assert.Equal("unlock", cam.tag);
		check.name = "lock";
		// The camera tag becomes "lock" only once checklook is named "lock" and CameraFly.locked
		// is set. Removing the ground is expected to revert the tag to "unlock".
		CameraFly.locked = true;
		Frames(2);
		Assert.Equal("lock", cam.tag);
		Assert.True(fly.transform.forward.y > 0);
		ground.gameObject.SetActive(false);
		Frames(2);
		Assert.Equal("unlock", cam.tag);
	}

	[Fact]
	public void CamerasFollowLoopAndCopy()
	{
		var car = Go("Car");
		car.transform.position = V(0, 0, 10);
		// The car is at (0,0,10) facing +x.
		car.transform.rotation = Quaternion.LookRotation(V(1, 0, 0));
		var follow = Make<CameraFollow>("Follow", f => f.Target = car.transform);
		var look = Make<lookatp>("Look", l => { l.CarTransform = car.transform; l.speed = 100; });
		var copy = Make<copyrotation>("Copy", c => c.target = car.transform);
		var rot = Make<rotcopy>("RotCopy", c => c.cam = car.transform);
		var found = Make<findcam>("Found", null, car);
		Make<WaypointCam>("Path", w => Go("W1", w.gameObject).transform.position = V(0, 0, 20));
		var flyCam = Make<FlyCam>("FlyCam", f => { f.moveSpeed = 50; f.rotateSpeed = 10; });
		var zoom = Make<fielofviewanim>("Zoom", z => { z.gameObject.AddComponent<Camera>(); z.ti = 0.2f; z.speed = 30; });
		GameObject a = Go("a", null, false), b = Go("b", null, false);
		Make<cams>("Cams", c => c.c = new[] { a, b });
		var skyCam = C<Camera>("Sky");
		Make<RealSky>("SkyBox", s => s.cameras = new[] { skyCam, copy.gameObject.AddComponent<Camera>() });
		Frames(5);
		// CameraFollow is expected 5 behind the car along its forward and 2.5 up: (-5,2.5,10).
		Assert.True(Vector3.Distance(V(-5, 2.5f, 10), follow.transform.position) < 0.01f);
		foreach (var t in new[] { copy.transform, rot.transform, skyCam.transform })
			Assert.True(Vector3.Distance(car.transform.forward, t.forward) < 1e-4f);
		// lookatp sits at the origin, so facing the car means facing (0,0,1).
		Assert.Equal(V(0, 0, 1), look.transform.forward);
		Assert.Null(found.transform.parent);
		Assert.True(flyCam.transform.forward.z < -0.99f);
		// With ti 0.2 and speed 30, the field of view is expected to drop from 60 by 6 over five
		// frames.
		Assert.Equal(60 - 2 * 3, zoom.GetComponent<Camera>().fieldOfView, 3);
		// cams is expected to leave exactly one of its objects active.
		Assert.True(a.active ^ b.active);
	}
}

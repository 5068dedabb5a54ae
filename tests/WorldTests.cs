/*
 * Xunit tests for world triggers and helper scripts: water and respawn, distance warnings,
 * bounces, portals, spawning, random picks, HUD and flag scripts, and parachutes. Each test builds
 * its scene with Scene's helpers, delivers triggers through Hit, and reads results from object
 * state, statics and counted log lines.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WorldTests : Scene
{
	[Fact]
	public void WaterThenRespawn()
	{
		var rig = new Rig();
		var game = Go("Game");
		var screen = Go("UnderWater", null, false);
		var z = screen.AddComponent<zwaterb>();
		// Fill copies the Rig's car, wings, buttons and effects into zwaterb.
		rig.Fill(z);
		z.mus = C<AudioSource>("Music");
		z.audi = C<AudioSource>();
		z.Game = game;
		z.Watero = screen;
		z.waitnext = 0.5f;
		var timer = screen.AddComponent<Text>();
		screen.AddComponent<respawntime>();
		var check = Make<watercheck>("CarTrigger", w => { w.unwater = screen; w.Game = game; });
		// A water hit is expected to show the underwater screen, hide the game and lower the music
		// to 0.2.
		Hit(check, "water");
		Assert.True(screen.active && !game.active);
		Assert.Equal(0.2f, z.mus.volume);
		Frames(4);
		Assert.True(screen.active);
		// After 0.4 s the countdown text reads "Respawning: 3". The next frame respawns, resetting
		// the rig and setting the music to 0.35.
		Assert.Equal("Respawning: 3", timer.text);
		Frames(1);
		rig.AssertReset();
		Assert.True(game.active && !screen.active);
		Assert.Equal(0.35f, z.mus.volume);
	}

	[Fact]
	public void DistanceWarning()
	{
		var car = Go("Car");
		GameObject warn = Go("Warning", null, false), game = Go("Game"), boom = Go("Boom", null, false), sign = Go("Sign");
		Make<warning_message>("Robber", m => { m.car = car.transform; m.maxdistance = 100; m.btoomdistance = 200; m.warning = warn; m.Game = game; m.btoom = boom; });
		var blink = Make<warningo>("Blink", b => { b.audi = C<AudioSource>(); b.warn = sign; b.repic = 0.25f; });
		var text = Make<Text>("Distance", t => { var d = t.gameObject.AddComponent<distan>(); d.car = car.transform; d.target = blink.transform; });
		// At 150 the car is past maxdistance 100 but short of btoomdistance 200, so only the
		// warning appears.
		car.transform.position = V(0, 0, 150);
		Frames(3);
		Assert.True(warn.active && game.active && sign.active);
		Assert.Equal("150m", text.text);
		Frames(1);
		// The sign blinks off on the fourth frame and is back on four frames later.
		Assert.False(sign.active);
		Frames(4);
		Assert.True(sign.active);
		// At 250, past 200, the boom screen replaces the game.
		car.transform.position = V(0, 0, 250);
		Frames(1);
		Assert.True(boom.active && !game.active);
	}

	[Fact]
	public void Bounce()
	{
		GameObject normal = Go("Normal"), bounce = Go("Bounce", null, false);
		var check = Make<checkbounce>("Car", c => { c.normalS = normal; c.bounceS = bounce; c.waits = 0.5f; });
		var bumper = Make<boom>("Bumper", b => b.own = check.gameObject);
		// An Untagged hit is ignored; only "wall" swaps to the bounce object.
		Hit(bumper, "Untagged");
		Assert.False(check.bounc);
		Hit(bumper, "wall");
		Assert.True(bounce.active && !normal.active);
		Frames(4);
		// bounc is set by 0.4 s, and the normal object is back by 0.7 s.
		Assert.True(check.bounc);
		Frames(3);
		Assert.True(normal.active && !bounce.active);
	}

	[Fact]
	public void Portals()
	{
		Transform p1 = Go("Exit1").transform, p2 = Go("Exit2").transform;
		p1.position = V(10, 0, 0);
		p2.position = V(0, 0, 90);
		var car = Make<portals>("Car", p => { p.p1 = p1; p.p2 = p2; });
		// A "portal2" hit moves the car onto Exit2.
		Hit(car, "portal2");
		Assert.Equal(p2.position, car.transform.position);
		GameObject g1 = Go("Portal1"), g2 = Go("Portal2", null, false);
		Make<controlportol>("Control", c => { c.p1 = g1; c.p2 = g2; c.pp1 = p1; c.pp2 = p2; c.car = car.transform; c.distact = 20; });
		// The car sits at Exit2, within distact 20, so Portal2 is activated and Portal1 hidden.
		Frames(1);
		Assert.True(g2.active && !g1.active);
	}

	[Fact]
	public void Spawning()
	{
		var prefab = Go("Wreck", Go("Prefabs", null, false));
		var spawner = Make<spawncar>("Spawner", s => s.car = prefab);
		spawner.transform.position = V(5, 0, 0);
		Hit(spawner, "boom");
		Hit(spawner, "boom");
		Frames(1);
		// Two "boom" hits leave one active Wreck at the spawner's position, and the spawner
		// destroys itself.
		Assert.False(spawner);
		Assert.Equal(V(5, 0, 0), GameObject.Find("Wreck").transform.position);
		GameObject.Find("Wreck").SetActive(false);
		Assert.Null(GameObject.Find("Wreck"));

		var robber = Go("robercar");
		robber.transform.rotation = Quaternion.LookRotation(V(1, 0, 0));
		var copy = Make<copypos>("Copy", c => { c.gameObject.AddComponent<Rigidbody>(); c.cop = robber.transform; c.velocit = true; });
		// copypos is expected to copy the robber's facing into a velocity of 30 along +x.
		Assert.Equal(0, Vector3.Distance(V(30, 0, 0), copy.GetComponent<Rigidbody>().velocity), 3);

		// ondisabled is expected to destroy its object once disabled.
		var gone = Make<ondisabled>("Gone");
		gone.gameObject.SetActive(false);
		var timed = Make<destroy>("Timed");
		Frames(99);
		Assert.False(gone);
		// The timed object survives 9.9 s and is gone by 10.1 s.
		Assert.True(timed);
		Frames(2);
		Assert.False(timed);
	}

	[Fact]
	public void Chance()
	{
		Application.LoadLevel(7);
		Frames(1);
		var cars = new[] { Go("c1", null, false), Go("c2", null, false) };
		// In level 7, carconteiner is expected to activate the second car only.
		Make<carconteiner>("Container", c => c.car = cars);
		Assert.True(cars[1].active && !cars[0].active);
		var others = new[] { Go("o1", null, false), Go("o2", null, false) };
		Make<randomcar>("Random", r => r.car = others);
		var poses = new[] { Go("p1").transform, Go("p2").transform };
		poses[1].position = V(0, 5, 0);
		poses[1].rotation = Quaternion.LookRotation(V(1, 0, 0));
		var placed = Make<awakeposition>("Placed", a => a.positi = poses);
		var chute = Make<rotatisparachute>("Chute", r => r.r = poses);
		var textures = new[] { new Texture(), new Texture() };
		var loading = Make<randomloading>("Loading", r => { r.gameObject.AddComponent<GUITexture>(); r.texto = textures; });
		Frames(1);
		// The random scripts each pick one entry: one car activated, and a position, rotation and
		// texture taken from the given choices.
		Assert.True(others[0].active ^ others[1].active);
		Assert.Contains(placed.transform.position, new[] { poses[0].position, poses[1].position });
		Assert.Contains(chute.transform.rotation, new[] { poses[0].rotation, poses[1].rotation });
		Assert.Contains(loading.GetComponent<GUITexture>().texture, textures);
	}

	[Fact]
	public void HudAndSwitches()
	{
		// Agent is needed for the "IAS: ResetMainBanners(-1)" line that iasreset prints.
		Agent();
		var fps = Make<Text>("Fps", t => t.gameObject.AddComponent<fpsdisplay>());
		Make<fpslimit60>("Limit", f => f.maxfps = 60);
		var ground = C<BoxCollider>("Ground");
		ground.transform.position = V(0, -1, 0);
		Make<grounded>("Wheels", g => g.distToGround = 1);
		var wind = Make<wind>("Wind", w => w.gameObject.AddComponent<AudioSource>().volume = 0.1f);
		GameObject o1 = Go("o1", null, false), o2 = Go("o2", null, false), own = Go("own", null, false), act = Go("act", null, false);
		Make<checkoff>("CheckOff", c => { c.o1 = o1; c.o2 = o2; });
		Make<enablecheck2>("Check2", c => { c.gam = o1; c.cam2 = Go("cam2", null, false); c.own = own; });
		Make<activestart>("ActiveStart", a => a.act = act);
		var parent = Go("Body").AddComponent<MeshRenderer>();
		var mesh = Make<enablasparentmesh>("Glass", m => m.gameObject.AddComponent<MeshRenderer>(), parent.gameObject);
		parent.enabled = false;
		Make<iasreset>("Reset");
		Make<colora>("Colours", c => c.c11 = Color.green);
		Make<Animation>("Anim", a => a.gameObject.AddComponent<animc>());
		var trigger = Make<playanim>("Trigger", p => p.anim2 = true);
		var look = Make<CarRerotation>("Look", c => { c.PlayerCar = Go("Player").transform; c.look = true; });
		look.transform.position = V(0, 0, 7);
		var left = Make<posio>("Left", p => p.l = true, look.gameObject);
		var ways = Make<countways>("Ways", w => { Go("w1", w.gameObject); Go("w2", w.gameObject); });
		Make<unaccel>("Flags");
		// uno and the preset reset flag are checked after three frames: both un-flags set and
		// whichoff.reset cleared.
		unaccel.uno();
		whichoff.reset = true;
		Make<whichoff>("Which");
		Frames(3);
		Hit(trigger, "wings");
		Assert.EndsWith(" fps)", fps.text);
		Assert.Equal(60, Application.targetFrameRate);
		Assert.True(grounded.groundeds);
		Assert.Equal(0, wind.audi.volume);
		Assert.True(o2.active && own.active && act.active);
		Assert.False(mesh.GetComponent<MeshRenderer>().enabled);
		Assert.Equal(1, Count("IAS: ResetMainBanners(-1)"));
		Assert.Equal(Color.green, colora.c1);
		Assert.True(animc.anim.IsPlaying("animfly2"));
		// posio, a child of Look at z 7, is expected at local (-0.8,0,-7). CarRerotation records
		// distance 7 and turns the player to +z.
		Assert.Equal(V(-0.8f, 0, -7), left.transform.localPosition);
		Assert.Equal(7, look.distance);
		Assert.Equal(V(0, 0, 1), look.PlayerCar.forward);
		Assert.Equal(2, ways.counts);
		Assert.True(unaccel.uncar && unaccel.unfly && !whichoff.reset);
		// Removing the ground clears grounded, and ten frames raise the wind volume from 0 to
		// 0.75.
		ground.gameObject.SetActive(false);
		Frames(10);
		Assert.False(grounded.groundeds);
		Assert.Equal(0.75f, wind.audi.volume);
	}

	[Fact]
	public void ActionStateItemsCopyTheShorterCount()
	{
		var items = new ActionStateItems();
		items.items.Add(new ActionStateChecks(false, "a"));
		items.items.Add(new ActionStateChecks(false, "b"));
		// Two values for two items produce no error.
		items.UpdateItems(new List<bool> { true, true });
		Assert.Equal(0, Count("Invalid inItem count!"));
		// A shorter list prints the error once but still updates the first item; the second keeps
		// true.
		items.UpdateItems(new List<bool> { false });
		Assert.Equal(1, Count("Invalid inItem count!"));
		Assert.False(items.items[0].State);
		Assert.True(items.items[1].State);
	}

	[Fact]
	public void Parachute()
	{
		var canopy = Make<ParachuteLogic>("Canopy");
		var payload = Make<ParachutePayloadLogic>("Payload", p => p.coreParachuteLogic = canopy);
		// A collision on the payload is expected to deactivate the canopy.
		payload.gameObject.SendMessage("OnCollisionEnter", new Collision());
		Assert.False(canopy.gameObject.active);
	}
}

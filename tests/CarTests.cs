/*
 * Xunit tests that build small car scenes through Scene's helpers, drive them with Player axes and
 * Frames, then check physics, names, static flags and UI colours. Fields are set inside Make's
 * fill callback, so they are in place before each object activates. Frames steps 0.1 seconds per
 * frame by default.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CarTests : Scene
{
	[Fact]
	public void CarDrivesAndFlies()
	{
		// The Rigidbody is added in the fill, so it exists before carou activates. The test
		// expects carou to move that body.
		var car = Make<carou>("_Car", c => { c.gameObject.AddComponent<Rigidbody>(); c.speed = 10; });
		car.gameObject.AddComponent<car_fly>();
		var wings = Make<wingsanim>("Wings", w => { w.speed = 5; w.maxsize = 1; }, car.gameObject);
		var body = car.GetComponent<Rigidbody>();
		Player.Axis("yy", 1);
		Player.Axis("xx", 0.5f);
		// Two 0.1 s frames with yy at 1 and xx at 0.5 should give forward speed, a gravity drop
		// and a yaw to the right.
		Frames(2);
		Assert.True(body.velocity.z > 0 && body.velocity.y < 0);
		Assert.True(car.transform.forward.x > 0);
		// Drag is expected at exactly 0.02 while the car is in driving mode.
		Assert.Equal(0.02f, body.drag);
		Assert.False(Joystick.fly);

		// The first starto is expected to switch to flight: the object is renamed "_FlyCar" and
		// Joystick.fly is set.
		wings.starto();
		Player.Axis("yy", 0);
		Player.Axis("Vertical", 0.3f);
		Frames(3);
		// Zeroing the velocity means the next two frames measure only what the scripts move.
		// Height must then hold to 4 decimal places, so flight is expected to cancel falling.
		body.velocity = new Vector3();
		float height = car.transform.position.y;
		Frames(2);
		Assert.Equal("_FlyCar", car.name);
		Assert.True(Joystick.fly);
		Assert.Equal(height, car.transform.position.y, 4);
		// Vertical at 0.3 is expected to pitch the nose down.
		Assert.True(car.transform.forward.y < 0);
		// A second starto closes the wings, and the car is expected to fall again within three
		// frames.
		wings.starto();
		Frames(3);
		Assert.True(body.velocity.y < 0);

		// Each C<Rigidbody>() call creates its own "part" object, so each script here gets a
		// separate body.
		var stats = Make<rigidbodystats>("Lift", s => { s.selfrigidbody = C<Rigidbody>(); s.moveup = true; s.speedup = 1; });
		var push = Make<addforce>("Push", a => { a.rigid = C<Rigidbody>(); a.rigid.useGravity = false; a.speed = 3; });
		var spin = Make<rotatapotata>("Spin", r => { r.gameObject.AddComponent<Rigidbody>(); r.target = car.transform; r.right = 2; });
		// These wings are never activated themselves. They are parented under Speedo inside its
		// fill, and the test expects their car flag to be set anyway.
		var other = Go("Wings", null, false).AddComponent<wingsanim>();
		var speed = Make<speedrigid>("Speedo", s => { other.transform.parent = s.transform; s.rigid = push.rigid; });
		Frames(2);
		Assert.True(stats.velocity.y > 0);
		// With gravity off and speed 3, the velocity must equal (3,0,0) exactly after two frames,
		// so it is expected to be set each frame rather than accumulated.
		Assert.Equal(V(3, 0, 0), push.rigid.velocity);
		Assert.True(spin.transform.forward.x > 0);
		Assert.True(other.car);
		// speedrigid reads the same body as push, so its speed is expected to be 3.
		Assert.Equal(3, speed.speed);
	}

	[Fact]
	public void WingsOpenAndClose()
	{
		// The rocket image is found only through its name, and it must stay disabled until the
		// wings open.
		var rocketButton = Make<Image>("rocket");
		var wings = Make<wingsanim>("Wings", w => { w.car = true; w.speed = 5; w.maxsize = 1; }, Go("_Car"));
		wings.gameObject.AddComponent<wingsopen>();
		Frames(1);
		Assert.False(rocketButton.enabled);
		// Hit delivers a trigger tagged "opn". Three frames at speed 5 should bring the z scale to
		// maxsize 1 and enable the rocket image.
		Hit(wings, "opn");
		Frames(3);
		Assert.True(wingsanim.opened && rocketButton.enabled);
		Assert.Equal(1, wings.transform.localScale.z);
		// copywings is expected to copy the wings' z scale on activation.
		Assert.Equal(1, Make<copywings>("Copy", c => c.playWings = wings.transform).transform.localScale.z);
		Hit(wings, "cls");
		Frames(3);
		Assert.False(wingsanim.opened || rocketButton.enabled);
		// After closing, the size is expected to be 0.8, not 0.
		Assert.Equal(0.8f, wings.size);
		// With car set, starto is expected to open the wings at once, with no frames needed.
		wings.starto();
		Assert.True(wings.open);
	}

	[Fact]
	public void SirenAndButtons()
	{
		// Each light and the audio source sit on separate "part" objects.
		var s = Make<siren>("Siren", x => { x.siren1 = C<Light>(); x.siren2 = C<Light>(); x.ss1 = C<Light>(); x.ss2 = C<Light>(); x.audi = C<AudioSource>(); x.speed = 1; x.sirenmax = 2; x.sirenmin = 0.5f; x.volummax = 0.7f; x.useflare = true; });
		// enablea is expected to start the siren: within two frames it is playing at volummax 0.7.
		s.gameObject.AddComponent<enablea>();
		Frames(2);
		Assert.True(s.playings);
		Assert.Equal(0.7f, s.audi.volume);
		// The range is sampled once and must differ a frame later, which shows the lights animate
		// each frame.
		float range = s.siren1.range;
		Frames(1);
		Assert.NotEqual(range, s.siren1.range);
		s.playsiren();
		Frames(1);
		// A single sum of zero checks that range, flare intensity and volume all reset together
		// after playsiren stops the siren.
		Assert.Equal(0, s.siren1.range + s.ss1.intensity + s.audi.volume);
		Assert.Equal(1.4f, s.sir1);

		var button = Make<green>("Button", b => b.gameObject.AddComponent<Image>());
		// Each changecolor call toggles the image between green and white.
		button.changecolor();
		Assert.Equal(Color.green, button.GetComponent<Image>().color);
		button.changecolor();
		Assert.Equal(Color.white, button.GetComponent<Image>().color);
		var other = Make<green1>("Other", b => b.gameObject.AddComponent<Image>());
		other.changecolor2();
		Assert.Equal(Color.green, other.GetComponent<Image>().color);

		// With gam inactive, enablecheck is expected to deactivate the siren's object within two
		// frames.
		Make<enablecheck>("Check", e => { e.gam = Go("gam", null, false); e.siren = s.gameObject; });
		Frames(2);
		Assert.False(s.gameObject.active);
	}

	[Fact]
	public void TurbinesFadeInAndOut()
	{
		var t = Make<turbines>("Turbines", u => { u.l = C<ParticleSystem>(); u.r = C<ParticleSystem>(); u.lg = C<ParticleSystem>(); u.rg = C<ParticleSystem>(); u.audi = C<AudioSource>(); u.speed = 5; u.nitro = 0.2f; });
		// The left emitter is deactivated first, so the test can see starto reactivate it.
		t.l.gameObject.SetActive(false);
		t.starto();
		Assert.True(t.fire && t.l.gameObject.active);
		Frames(3);
		// After 0.3 s at speed 5, col must reach at least 1. The right glow's alpha tracks col,
		// and the volume trails col by nitro 0.2.
		Assert.True(t.col >= 1);
		Assert.Equal(t.col, t.rg.startColor.a);
		Assert.Equal(t.col - 0.2f, t.audi.volume);
		// A second starto fades col back down to 0 or below.
		t.starto();
		Frames(3);
		Assert.True(t.col <= 0);
	}
}

using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WorldTests : Scene
{
	[Fact]
	public void FallingIntoWaterShowsTheUnderWaterScreenThenRespawns()
	{
		var rig = new Rig();
		var game = Go("Game");
		var screen = Go("UnderWater", null, false);
		var z = screen.AddComponent<zwaterb>();
		rig.Fill(z);
		z.mus = C<AudioSource>("Music");
		z.audi = C<AudioSource>();
		z.Game = game;
		z.Watero = screen;
		z.waitnext = 0.5f;
		var timer = screen.AddComponent<Text>();
		screen.AddComponent<respawntime>();
		var check = Make<watercheck>("CarTrigger", w => { w.unwater = screen; w.Game = game; });
		var water = C<BoxCollider>("Water");
		water.tag = "water";
		check.gameObject.SendMessage("OnTriggerEnter", water);
		Assert.True(screen.active && !game.active);
		Assert.Equal(0.2f, z.mus.volume);
		Frames(4);
		Assert.True(screen.active);
		Assert.Equal("Respawning: 3", timer.text);
		Frames(1);
		rig.AssertReset();
		Assert.True(game.active && !screen.active);
		Assert.Equal(0.35f, z.mus.volume);
	}
}

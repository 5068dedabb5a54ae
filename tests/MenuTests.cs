using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Scene
{
	[Fact]
	public void CompletingTheHighestLevelRaisesAndSavesProgress()
	{
		Player.scenes = new[] { "menu", "1", "2" };
		Make<GameManager>("GameManager");
		Application.LoadLevel(1);
		Frames(1);
		Make<completelevel>("LevelComplete");
		Frames(1);
		Assert.Equal(2, GameManager.levels);
		Assert.Equal(2, PlayerPrefs.GetInt("levels"));
		Make<completelevel>("LevelComplete");
		Frames(1);
		Assert.Equal(2, PlayerPrefs.GetInt("levels"));
	}

	[Fact]
	public void CanvasMenuUnlocksSavedLevelsAndPlayoResetsTheCar()
	{
		PlayerPrefs.SetInt("los", 2);
		Agent();
		var buttons = new UICONTROL[3];
		for (int i = 0; i < 3; i++)
		{
			int lev = i + 1;
			buttons[i] = Make<UICONTROL>("Level", u => { u.gameObject.AddComponent<Image>(); u.islevelboot = true; u.lev = lev; u.enabl = Color.green; });
		}
		Assert.True(buttons[0].enb && buttons[1].enb);
		Assert.False(buttons[2].enb);
		Assert.Equal(Color.green, buttons[1].GetComponent<Image>().color);

		var rig = new Rig();
		GameObject game = Go("game", null, false), menu = Go("menu");
		var play = Make<UICONTROL>("Play", u => { rig.Fill(u); u.game = game; u.menu = menu; });
		play.playo();
		rig.AssertReset();
		Assert.True(game.active && !menu.active);
		play.playo();
		Assert.Equal(1, Count("AdMob: ShowInterstitial"));
	}

	[Fact]
	public void ExploreLoadsAndALevelLoadsAfterIt()
	{
		Player.scenes = new[] { "menu", "1", "Loading", "explore" };
		var t = Agent();
		var explore = Make<MenuControl>("EXPLORE");
		Frames(1);
		explore.gameObject.SendMessage("OnMouseUp");
		Frames(3);
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(1, Count("AdMob: ShowInterstitial"));
		t.loadLevel("1");
		Frames(3);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(1, t.nowlev.transform.position.y);
	}
}

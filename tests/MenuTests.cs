/*
 * Xunit tests for menus, level loading, ads and progress, checked through scene state, PlayerPrefs
 * and printed log lines counted by Scene.Count. Agent creates the object whose scripts print the
 * "AdMob:", "Analytics:" and "IAS:" lines. Screens and Button are shared builders for the
 * level-select scenes.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Scene
{
	/// <summary>
	/// Screens builds a GameManager and two playscreens. The loading image starts inactive and is
	/// returned so tests can see it appear.
	/// </summary>
	static GameObject Screens()
	{
		Make<GameManager>("GameManager");
		Make<playscreen>("PlayScreen");
		var loading = Go("LoadingImage", null, false);
		Make<playscreen>("LoadingScreen", s => { s.loading = true; s.loadscreen = loading; });
		return loading;
	}

	static loadlevel Button(int level, bool free = false)
	{
		// Locked buttons keep Image's default white; unlocked ones are expected to turn green.
		return Make<loadlevel>("Level", b => { b.gameObject.AddComponent<Image>(); b.level = level; b.freemode = free; b.unlock = Color.green; });
	}

	[Fact]
	public void LevelSelect()
	{
		Agent();
		var loading = Screens();
		loadlevel one = Button(1), two = Button(2), free = Button(21, true);
		Frames(1);
		// A fresh GameManager has levels at 1, so only level 1 and the free-mode button start
		// unlocked.
		Assert.Equal(1, GameManager.levels);
		Assert.True(one.unlocked && !two.unlocked && free.unlocked);
		Assert.Equal(Color.green, one.GetComponent<Image>().color);
		Assert.Equal(Color.white, two.GetComponent<Image>().color);
		// Loading an unlocked level shows the loading image and removes PlayScreen at once.
		one.loading();
		Assert.True(loading.active && !GameObject.Find("PlayScreen"));
		// The locked level 2 must change nothing: level 1 stays loaded and no "Load 2" line is
		// printed.
		two.loading();
		Frames(1);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(1, Count("Analytics: LogScreen Load 1 level"));
		Assert.DoesNotContain("Load 2", log.ToString());
		one.loading();
		free.loading();
		// Count matches whole trimmed lines, so a line must read exactly "AdMob: ShowInterstitial"
		// to be counted.
		Assert.Equal(2, Count("AdMob: ShowInterstitial"));
		Assert.Equal(1, Count("Analytics: LogScreen Load Free Flight Mode"));
	}

	[Fact]
	public void LevelComplete()
	{
		Make<GameManager>("GameManager");
		Application.LoadLevel(1);
		Frames(1);
		Make<completelevel>("LevelComplete");
		Frames(1);
		// Completing level 1 raises levels to 2 and saves it under "levels".
		Assert.Equal(2, GameManager.levels);
		Assert.Equal(2, PlayerPrefs.GetInt("levels"));
		Make<completelevel>("LevelComplete");
		Frames(1);
		// A second completion in the same level must not raise the saved count again.
		Assert.Equal(2, PlayerPrefs.GetInt("levels"));
	}

	[Fact]
	public void InLevelButtons()
	{
		Agent();
		Application.LoadLevel(1);
		Frames(1);
		Screens();
		Frames(1);
		GameObject on = Go("on", null, false), off = Go("off");
		var b = Make<canvas_buttons>("Button", x => { x.enabl = on; x.disabl = off; });
		// Four restarts are expected to print a single interstitial and a single banner line
		// naming restart 3. "change" swaps on and off, and "quit" prints "Quit" once.
		foreach (var name in new[] { "restart", "restart", "restart", "restart", "change", "moregames", "rate", "quit", "close_preclose" })
		{
			b.ScreenName = name;
			b.click();
		}
		Assert.Equal(1, Count("AdMob: ShowInterstitial"));
		Assert.Equal(1, Count("Analytics: LogScreen Showing Banner on 3 restart"));
		Assert.True(on.active && !off.active);
		Assert.Equal(1, Count("Quit"));
		b.ScreenName = "nextlevel";
		b.click();
		Frames(1);
		// "nextlevel" moves from level 1 to level 2 and shows a second interstitial.
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(2, Count("AdMob: ShowInterstitial"));
	}

	[Fact]
	public void CanvasMenu()
	{
		// With "los" at 2, the boot buttons for levels 1 and 2 are enabled and level 3 is not.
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
		// Rig.Fill copies every Rig field into the UICONTROL field of the same name, so playo can
		// reset the whole car.
		var play = Make<UICONTROL>("Play", u => { rig.Fill(u); u.game = game; u.menu = menu; });
		play.playo();
		rig.AssertReset();
		Assert.True(game.active && !menu.active);
		play.menue();
		Assert.True(menu.active && !game.active);
		play.ScreenName = "play2";
		play.click();
		Assert.True(game.active && !menu.active);
		Assert.Equal(1, Count("AdMob: ShowInterstitial"));
		buttons[1].ScreenName = "loadlev";
		buttons[1].click();
		// The locked third button is expected to leave level 2 as the loaded level.
		buttons[2].loadlev();
		Frames(1);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void GuiMenu()
	{
		// Scene index follows this array: "Loading" is 3 and "explore" is 4.
		Player.scenes = new[] { "menu", "1", "2", "Loading", "explore" };
		var t = Agent();
		var level = Make<MenuControl>("Level 1", m => { m.screenName = "level 1"; m.gameObject.AddComponent<GUITexture>(); });
		level.gameObject.SendMessage("OnMouseUp");
		// Two clicks on "level 1" produce one interstitial and a green texture.
		level.gameObject.SendMessage("OnMouseUp");
		Assert.Equal(Color.green, level.guiTexture.color);
		Assert.Equal(1, Count("AdMob: ShowInterstitial"));
		level.screenName = "lvl_next";
		level.gameObject.SendMessage("OnMouseUp");
		level.screenName = "no such button";
		level.gameObject.SendMessage("OnMouseUp");
		Assert.Equal(1, Count("Unknown menu control option!"));
		Frames(1);
		// "lvl_next" first loads the Loading scene (3) and the menu object is destroyed. Two
		// frames later, tik's curLevel is "1" and scene 1 is loaded.
		Assert.Equal(3, Application.loadedLevel);
		Assert.True(!level);
		Frames(2);
		Assert.Equal("1", t.curLevel);
		Assert.Equal(1, Application.loadedLevel);
		var explore = Make<MenuControl>("EXPLORE");
		Frames(1);
		explore.gameObject.SendMessage("OnMouseUp");
		Frames(3);
		Assert.Equal(4, Application.loadedLevel);
		Assert.Equal(3, Count("AdMob: ShowInterstitial"));
	}

	[Fact]
	public void LevelLoaderWaitsForAnInterstitial()
	{
		Player.scenes = new[] { "menu", "1", "2", "Loading" };
		var t = Agent();
		// With an interstitial pending, loadLevel is expected to reset timeScale to 1, mark nowlev
		// at y 2 and hold in the Loading scene.
		t.interstitialPending = true;
		Time.timeScale = 0.5f;
		t.loadLevel("2");
		Assert.Equal(2, t.nowlev.transform.position.y);
		Assert.Equal(1, Time.timeScale);
		Frames(1);
		Assert.Equal(3, Application.loadedLevel);
		Go("LoadingScreen").tag = "Loading";
		// The scene is still Loading after 2.6 s; by 3.4 s level 2 is loaded and the
		// "Loading"-tagged object is gone.
		Frames(25);
		Assert.Equal(3, Application.loadedLevel);
		Frames(8);
		Assert.Equal(2, Application.loadedLevel);
		Assert.Null(GameObject.FindWithTag("Loading"));
	}

	[Fact]
	public void BackKey()
	{
		var t = Agent();
		// The window template sits under an inactive root, so GameObject.Find only sees an opened
		// copy.
		var window = Make<preCloseWindow>("PreClose", w => w.selfWindow = w.gameObject, Go("Prefabs", null, false));
		t.preCloseScreen = window.transform;
		var ui = Go("UI");
		Make<preclosefix>("Fix", f => f.ui = ui);
		var menu = Go("Menu");
		for (int run = 0; run < 2; run++)
		{
			// The first Escape opens the window and hides the UI; the second closes it and brings
			// the UI back.
			Player.Press(KeyCode.Escape);
			Frames(2);
			Assert.NotNull(GameObject.Find("PreClose"));
			Assert.False(ui.active);
			Player.Press(KeyCode.Escape);
			Frames(2);
			Assert.Null(GameObject.Find("PreClose"));
			Assert.True(ui.active);
			// The second time, with time stopped and no menu: time stays stopped, no banner.
			Object.Destroy(menu);
			Time.timeScale = 0;
		}
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(2, Count("AdMob: HideBanner(False)"));
		// Across both runs, each open hides the banner. Only the first close, with the menu
		// present, shows it again.
		Assert.Equal(1, Count("AdMob: ShowBanner"));
	}

	[Fact]
	public void TikProgressAndFailAds()
	{
		var t = Agent();
		// "los" starts at 1, and incLos saves 2.
		Assert.Equal(1, t.getLos());
		t.incLos();
		Assert.Equal(2, PlayerPrefs.GetInt("los"));
		var shown = new List<bool>();
		for (int i = 0; i < 7; i++)
		{
			shown.Add(t.shouldDisplayFailAd());
			t.incTotalFails();
		}
		// Checked before each fail is counted, a fail ad is expected on the 4th and 7th checks
		// only.
		Assert.Equal(new[] { false, false, false, true, false, false, true }, shown);
	}

	[Fact]
	public void GameScreens()
	{
		var level = Level();
		// Level builds the win screen's AnimationContainer active, and the test expects it to be
		// inactive by the time Level returns.
		Assert.False(level.winscreen.transform.Find("AnimationContainer").gameObject.active);
		Assert.NotNull(GameObject.Find("GAME").GetComponent<checkrockets>());
		level.win1();
		// win1 shows the win screen after five frames but not four.
		Frames(4);
		Assert.False(level.winscreen.active);
		Frames(1);
		Assert.True(level.winscreen.active && !level.gamescreen.active);
		// Winning detaches the main camera and skybox, removes the arrow pointer, colours "back"
		// green from colora and stops time.
		Assert.Null(GameObject.Find("Main Camera").transform.parent);
		Assert.Null(GameObject.Find("SkyBox").transform.parent);
		Assert.Null(GameObject.Find("arrow_pointer"));
		Assert.Equal(Color.green, GameObject.Find("back").GetComponent<GUITexture>().color);
		Assert.Equal(0, Time.timeScale);
		level.bang();
		level.water();
		level.fuel();
		// bang, water and fuel each activate their own overlay.
		Assert.True(level.bigbang.active && level.unwater.active && level.refuel.active);
	}
}

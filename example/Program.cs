// The start: the host's part for the menu (Unity, which would load the first scene, is not here).
// It builds what the menu scene holds, plays level 1, wins it and goes back to the menu.
using System;
using UnityEngine;

static class Program
{
	static void Main()
	{
		Player.scenes = new string[22];
		Player.scenes[0] = "menu";
		for (int i = 1; i <= 21; i++)
			Player.scenes[i] = "" + i;
		var agent = new GameObject("AdmobAdAgent");
		agent.SetActive(false);
		agent.AddComponent<IAS_Manager>();
		agent.AddComponent<tik>();
		agent.SetActive(true);

		var buttons = Menu();
		Frames();
		buttons[0].loading();
		Frames();
		Console.WriteLine("Loaded level: " + Application.loadedLevel);

		Add<completelevel>("LevelComplete", null);
		Frames();
		Console.WriteLine("Progress: " + GameManager.levels);

		Application.LoadLevel("menu");
		Frames();
		buttons = Menu();
		Frames();
		foreach (var b in buttons)
			Console.WriteLine("Level " + b.level + " button unlocked: " + b.unlocked);
	}

	// The menu scene: progress, the play and loading screens, and the level buttons 1 to 3.
	static loadlevel[] Menu()
	{
		Add<GameManager>("GameManager", null);
		Add<playscreen>("PlayScreen", null);
		var image = new GameObject("LoadingImage");
		image.SetActive(false);
		Add<playscreen>("LoadingScreen", s => { s.loading = true; s.loadscreen = image; image.transform.parent = s.transform; });
		var buttons = new loadlevel[3];
		for (int i = 0; i < 3; i++)
		{
			int level = i + 1;
			buttons[i] = Add<loadlevel>("Level " + level, b => { b.gameObject.AddComponent<UnityEngine.UI.Image>(); b.level = level; b.unlock = Color.green; });
		}
		return buttons;
	}

	// As a scene holds it: built inactive, filled, then activated.
	static T Add<T>(string name, Action<T> fill) where T : Component, new()
	{
		var go = new GameObject(name);
		go.SetActive(false);
		var script = go.AddComponent<T>();
		fill?.Invoke(script);
		go.SetActive(true);
		return script;
	}

	static void Frames()
	{
		for (int i = 0; i < 3; i++)
			Player.Frame(0.1f);
	}
}

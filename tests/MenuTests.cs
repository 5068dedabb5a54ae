using UnityEngine;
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
}

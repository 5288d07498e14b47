/*
 * Plays level 2 with Swipe steering to its end. Catch clones apples, then one orange, at the
 * basket from the spawner's own prefabs, and the orange stops time and asks how many apples were
 * caught. The tests check the answer against the best score in the Score pref, the Play Again and
 * Quit paths, and the pause menu under the question.
 */
using UnityEngine;
using Xunit;

public class RoundEndTests : Game
{
	/// <summary>Drops apples and then an orange into the basket, through the level's own prefabs.</summary>
	static void Catch(int apples)
	{
		FruitSpawner spawner = GameObject.Find("Spawner").GetComponent<FruitSpawner>();
		for (int i = 0; i < apples; i++)
		{
			Drop(spawner.Apple, Position("Basket"));
			Run("wait 0.1");
		}
		Drop(spawner.Orange, Position("Basket"));
		Run("wait 0.1");
	}

	[Fact]
	public void ApplesCountAndTheRightAnswerSavesTheBest()
	{
		PlayerPrefs.SetInt("Score", 1);
		Round("Swipe");
		Catch(2);
		Assert.Equal(2, Count("sound hit"));
		Assert.DoesNotContain(GameObject.live, g => g.tag == "Apple");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(new[] { "How many Apples did you catch", "[apple ]", " Submit" }, GUI.drawn);
		Run("type 2", "press Submit");
		Assert.Contains("High Score 1", GUI.drawn);
		Assert.Contains("Correct 2", GUI.drawn);
		Assert.Equal(1, Count("sound win"));
		Assert.Equal(2, PlayerPrefs.GetInt("Score"));
		Run("wait 0.02");
		Assert.Contains("High Score 2", GUI.drawn);
	}

	[Theory]
	[InlineData("type 3")]
	[InlineData("type ")]
	public void AWrongOrEmptyAnswerKeepsTheBest(string answer)
	{
		PlayerPrefs.SetInt("Score", 1);
		Round("Swipe");
		Catch(2);
		Run(answer, "press Submit");
		Assert.Contains("Wrong  2", GUI.drawn);
		Assert.Equal(1, Count("sound lose"));
		Assert.Equal(1, PlayerPrefs.GetInt("Score"));
	}

	[Fact]
	public void PlayAgainAndQuitLeaveTheNextRoundWithoutTheQuestion()
	{
		Round("Swipe");
		Catch(1);
		// Command splits only at the first space, so the press keeps "Play Again" whole.
		Run("type 1", "press Submit", "press Play Again", "wait 0.02");
		Assert.Equal(2, Count("scene 2"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, Submit.Score);
		Assert.Empty(GUI.drawn);
		// Catch(0) drops only the orange, which reaches the question with no apples caught.
		Catch(0);
		Run("press Submit", "press Quit");
		Assert.Equal(3, Application.loadedLevel);
		Run("hover Swipe", "click", "wait 0.02");
		Assert.Equal(1, Time.timeScale);
		Assert.Empty(GUI.drawn);
	}

	[Fact]
	public void PauseStopsTimeResumesAndQuits()
	{
		Round("Swipe");
		Run("hover Pause", "click");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(new[] { "Resume", " Quit" }, GUI.drawn);
		Run("press Resume");
		Assert.Equal(1, Time.timeScale);
		Run("click", "press Quit");
		Assert.True(Application.done);
	}

	[Fact]
	public void ThePauseMenuHidesUnderTheQuestion()
	{
		Round("Swipe");
		Catch(0);
		Run("hover Pause", "click");
		Assert.Equal(new[] { "How many Apples did you catch", "[apple ]", " Submit" }, GUI.drawn);
	}
}

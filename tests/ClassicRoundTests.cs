/*
 * Drives level 1, entered through the menu's Play button, and checks when and where fruit is
 * dropped, the basket's steering and its limit, apple scoring, and the question an orange raises
 * with its Restart, Quit and Back paths.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ClassicRoundTests : Game
{
	public ClassicRoundTests() => Run("hover Play", "click");

	/// <summary>Drops each fruit into the basket, through the level's own prefabs.</summary>
	static void Catch(params string[] fruit)
	{
		Fall fall = GameObject.Find("Spawner").GetComponent<Fall>();
		foreach (string name in fruit)
		{
			// Any name but Apple drops an orange. The 0.1 wait gives the trigger step frames to
			// see the overlap.
			Drop(name == "Apple" ? fall.Apple : fall.Orange, Position("Basket"));
			Run("wait 0.1");
		}
	}

	static string ScoreText => GameObject.Find("Score Text").guiText.text;

	[Fact]
	public void FallAndFrequencyDropFruitAtTheirPoseAndTimes()
	{
		// The waits add up, and only tagged objects still above y 7 count, so each row sees just
		// the recent drops.
		foreach ((string wait, string dropped) in new[] { ("0.9", ""), ("0.2", "Apple"), ("2", "Strawberry Apple"), ("3", "Strawberry Orange") })
		{
			Run("wait " + wait);
			GameObject[] fresh = GameObject.live.Where(g => g.tag != "Untagged" && g.transform.position.y > 7).ToArray();
			Assert.Equal(dropped, string.Join(" ", fresh.Select(g => g.tag)));
			Assert.All(fresh, g => Assert.Equal(Position(g.tag == "Strawberry" ? "Dropper" : "Spawner").x, g.transform.position.x));
		}
	}

	[Fact]
	public void DragAndTiltBothSteerWithinTheClamp()
	{
		Run("drag 500 240");
		// At depth 13 from the camera the view is 15.01 high and 25.02 wide, so x = (500 / 800 -
		// 0.5) * 25.02 = 3.13 and y = 1 + 0 = 1.
		Assert.Equal(3.13, Position("Basket").x, 2);
		Assert.Equal(1, Position("Basket").y, 3);
		Run("release", "tilt 1", "wait 0.1");
		Assert.Equal(4.3, Position("Basket").x, 3);
	}

	[Fact]
	public void ApplesScoreAndAnOrangeAsksForTheScoreUntilItIsRight()
	{
		Catch("Apple");
		Assert.Equal("1", ScoreText);
		Assert.Equal(1, Count("sound apple"));
		Catch("Orange");
		Assert.Equal(" Worng Catch", GameObject.Find("Warning Text").guiText.text);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(new[] { "[0]", "Restart" }, GUI.drawn);
		Run("type 2");
		Assert.Equal("1", ScoreText);
		// The wrong answer 2 leaves the score text alone; the answer 1 takes one more frame to
		// show Correct.
		Run("type 1", "wait 0.02");
		Assert.Equal("Correct", ScoreText);
		Assert.Equal(new[] { "Restart", " Quit", "Restart" }, GUI.drawn);
	}

	[Fact]
	public void RestartAndQuitAfterTheRightAnswerLeaveTheNextRoundWithoutTheBox()
	{
		Catch("Orange");
		Run("press Restart", "wait 0.02");
		Assert.Equal(2, Count("scene 1"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(new[] { "Restart" }, GUI.drawn);
		Catch("Orange");
		Run("press Quit");
		Assert.Equal(3, Application.loadedLevel);
		Application.LoadLevel(1);
		Run("wait 0.04");
		Assert.Equal(new[] { "Restart" }, GUI.drawn);
	}

	[Fact]
	public void TheTopRightRestartReloadsWhileTheBoxIsUpAndBackLoadsTheSettings()
	{
		Catch("Apple", "Orange");
		Run("press Restart", "wait 0.02");
		Assert.Equal(2, Count("scene 1"));
		Assert.Equal(new[] { "Restart" }, GUI.drawn);
		Assert.Equal("0", ScoreText);
		Run("hover Back", "click");
		Assert.Equal(3, Application.loadedLevel);
	}
}

/*
 * Checks the two steering choices on the Settings level, saved as Player Control 0 for Swipe and 1
 * for Shake, and then level 2: steering under each choice, spawn times and bounds, falling fruit
 * and the ground, and pausing.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SettingsAndPlayTests : Game
{
	[Fact]
	public void SwipeSavesDragAndLoadsTheRound()
	{
		PlayerPrefs.SetInt("Player Control", 1);
		Round("Swipe");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(0, PlayerPrefs.GetInt("Player Control"));
	}

	[Fact]
	public void ShakeSavesTiltAndLoadsTheRoundAFrameLaterOnlyOnce()
	{
		Run("hover Setting", "click", "hover Shake");
		// The message goes straight to the button with no frame, so the pref is saved at once
		// while the level changes only on the next Step.
		GameObject.Find("Shake").SendMessage("OnMouseUp");
		Assert.Equal(1, PlayerPrefs.GetInt("Player Control"));
		Assert.Equal(3, Application.loadedLevel);
		PlayerLoop.Step(0.02f);
		Assert.Equal(2, Application.loadedLevel);
		Application.LoadLevel(3);
		Run("wait 0.1");
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void SwipeSteersByDragAloneWithinTheClamp()
	{
		Round("Swipe");
		Run("tilt 1", "wait 0.2");
		Assert.Equal(0, Position("Basket").x);
		Run("drag 500 240");
		Assert.Equal(3.13, Position("Basket").x, 2);
		Assert.Equal(1, Position("Basket").y, 3);
		Assert.Equal(Z, Position("Basket").z, 3);
		// Screen point (800, 0) maps to x 12.51 and y -6.51, both out of range, so the clamp holds
		// the basket at 4.3 and 0.5.
		Run("drag 800 0");
		Assert.Equal(4.3, Position("Basket").x, 3);
		Assert.Equal(0.5, Position("Basket").y, 3);
	}

	[Fact]
	public void ShakeSteersByTiltAloneCappedAtOneWithinTheClamp()
	{
		Round("Shake");
		Run("drag 500 240", "tilt 2", "wait 0.2");
		Assert.Equal(2.2, Position("Basket").x, 3);
		Assert.Equal(0.5, Position("Basket").y, 3);
		Run("wait 1");
		Assert.Equal(4.3, Position("Basket").x, 3);
	}

	[Fact]
	public void SpawnerDropsEachFruitAtItsTimesWithinBounds()
	{
		Round("Swipe");
		foreach ((string wait, string dropped) in new[] { ("0.9", ""), ("0.2", "Apple"), ("1", "Strawberry"), ("1", "Apple"), ("2", "Apple Orange") })
		{
			Run("wait " + wait);
			GameObject[] fresh = GameObject.live.Where(g => g.transform.position.y > 7).ToArray();
			Assert.Equal(dropped, string.Join(" ", fresh.Select(g => g.tag)));
			Assert.All(fresh, g => Assert.InRange(g.transform.position.x, -4, 4));
			Assert.All(fresh, g => Assert.Equal(Z, g.transform.position.z));
		}
	}

	[Fact]
	public void FruitAndBackgroundMoveWithTimeAndTheGroundTakesApplesAndOranges()
	{
		Round("Swipe");
		FruitSpawner spawner = GameObject.Find("Spawner").GetComponent<FruitSpawner>();
		// At speed 3 for 0.2 seconds, each fruit is at y -0.6. That is inside the ground's box,
		// which meets centres between y -1.75 and -0.25, and only the strawberry stays.
		Drop(spawner.Apple, new Vector3(-3, 0, Z));
		Drop(spawner.Orange, new Vector3(-2, 0, Z));
		Drop(spawner.Strawberry, new Vector3(3, 0, Z));
		Material background = GameObject.Find("Background").renderer.material;
		float offset = background.GetTextureOffset("_MainTex").x;
		Run("wait 0.2");
		Assert.Equal("Strawberry", Assert.Single(GameObject.live, g => g.tag != "Untagged").tag);
		Assert.Equal(-0.6, Position("Strawberry").y, 3);
		Assert.True(background.GetTextureOffset("_MainTex").x > offset);
		// Pause sets timeScale to 0, so each frame's deltaTime is 0 and neither the fruit nor the
		// background moves.
		Run("hover Pause", "click");
		offset = background.GetTextureOffset("_MainTex").x;
		float y = Position("Strawberry").y;
		Run("wait 0.2");
		Assert.Equal(y, Position("Strawberry").y);
		Assert.Equal(offset, background.GetTextureOffset("_MainTex").x);
	}
}

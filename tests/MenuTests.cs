/*
 * Checks the menu level through hover and click commands: the hover tint and click sounds, the
 * level each button loads, the store pages and quitting.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Game
{
	[Fact]
	public void HoverTintsAButtonAndPlaysItsClick()
	{
		Run("hover Play");
		Assert.Equal(Color.yellow, GameObject.Find("Play").renderer.material.color);
		Run("hover Setting");
		Assert.Equal(Color.white, GameObject.Find("Play").renderer.material.color);
		Assert.Equal(3, Count("sound click"));
	}

	[Theory]
	[InlineData("Play", 1)]
	[InlineData("Setting", 3)]
	public void ClickLoadsItsLevel(string button, int level)
	{
		Run("hover " + button, "click");
		// Play loads 1 and Setting loads 3, the indexes of ClassicRound and Settings in the levels
		// array of Program.Start.
		Assert.Equal(level, Application.loadedLevel);
	}

	[Fact]
	public void StoreAndRateOpenTheirPagesAndExitQuits()
	{
		Run("hover Store", "click", "hover Rate", "click");
		Assert.Equal(1, Count("open https://play.google.com/store/search?q=examplestudio&hl=en"));
		Assert.Equal(1, Count("open https://play.google.com/store/apps/details?id=com.examplestudio.fruitcount&hl=en"));
		Assert.False(Application.done);
		Run("hover Exit", "click");
		Assert.True(Application.done);
		Assert.Equal(1, Count("quit"));
	}
}

using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The scenes share the engine's one frame loop, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class HubTests
{
	// Starts the example on a scene, as `dotnet run --project examples/Play -- SCENE` does.
	public static Game Play(string scene, List<string> seen = null)
	{
		var game = new Game();
		(seen ?? new List<string>()).AddRange(game.Run("load " + scene));
		return game;
	}

	// Runs the game in steps of 0.1 s until the player sees what the test waits for.
	public static List<string> WaitFor(Game game, Func<bool> shown, float seconds = 60)
	{
		var seen = new List<string>();
		for (float t = 0; !shown() && t < seconds && !game.Over; t += 0.1f)
			seen.AddRange(game.Run("wait 0.1"));
		Assert.True(shown(), "not seen in time; saw: " + string.Join(" | ", seen));
		return seen;
	}

	[Fact]
	public void IntroClicksWalkTheLinesAndTheThirteenthLoadsTheHub()
	{
		var game = Play("Intro");
		for (int i = 0; i < 4; i++)
			game.Run("click TextManager");
		Assert.NotNull(GameObject.Find("Text_5"));
		Assert.NotNull(GameObject.Find("Chef_Venere"));
		Assert.Null(GameObject.Find("Text_4"));
		Assert.Null(GameObject.Find("Chef_InLove"));
		for (int i = 0; i < 9; i++)
			game.Run("click TextManager");
		Assert.Equal("HUB", game.Scene);
		Assert.NotNull(GameObject.Find("CreditBTN"));
		Assert.Equal(1, PlayerPrefs.GetInt("SkipIntro"));
		Play("Intro").Run("click TextManager");
		Assert.Equal(1, PlayerPrefs.GetInt("SkipIntro"));
	}

	[Fact]
	public void CreditButtonHidesTheCreditsAndClearsTheSavedStars()
	{
		for (int n = 1; n <= 3; n++)
			PlayerPrefs.SetInt("PlayerStar" + n, 1);
		var game = Play("HUB");
		Assert.Contains("hidden Credit", game.Run("click CreditBTN"));
		for (int n = 1; n <= 3; n++)
			Assert.Equal(0, PlayerPrefs.GetInt("PlayerStar" + n));
	}

	[Fact]
	public void UnknownCommandsAndNamesAreSaidAndTheRunGoesOn()
	{
		var game = Play("HUB");
		Assert.Equal(new[] { "unknown command: jump" }, game.Run("jump"));
		Assert.Equal(new[] { "no active object named Nobody" }, game.Run("click Nobody"));
		Assert.Equal(new[] { "no scene named Moon" }, game.Run("load Moon"));
		Assert.Contains("hidden Credit", game.Run("click CreditBTN"));
	}
}

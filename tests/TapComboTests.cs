/*
 * Exercises Level2's tap combos through click commands: three-tap E2 chains, the E5 cursor,
 * five-tap E8 chains and the E3 countdown. ComboWith reseeds Unity's Random and reloads Level2
 * until the combo shown holds the piece a test needs, so each test gets a repeatable layout. Tests
 * jump waves by setting Score, then check the reported lines, the time scale and Controller's life
 * and combo state.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static HubTests;

public class TapComboTests
{
	static Controller Controller => Object.FindObjectOfType<Controller>();

	// Plays Level2 from the second wave, whose first enemy is an E2, until its combo holds the
	// piece asked for: N3 for an E2 chain, Target for an E5 cursor, N5 for an E8 chain.
	static Game ComboWith(string piece)
	{
		// There is no upper bound: each seed reloads Level2, and the search ends only when a
		// matching combo appears.
		for (int seed = 0; ; seed++)
		{
			// Seeded before Play so that the scene's random choices follow this seed.
			Random.InitState(seed);
			var game = Play("Level2");
			// A Score of 5 moves the run into the second wave.
			Controller.Score = 5;
			WaitFor(game, () => GameObject.FindWithTag("ComboE2") != null);
			// An E8 chain also contains N3, so an N3 request accepts only combos without N4. An N1
			// to N5 chain is skipped for "N3" but accepted for "N5".
			if (GameObject.Find(piece) != null && (piece != "N3" || GameObject.Find("N4") == null))
				return game;
		}
	}

	/// <summary>
	/// Clicks the names in order and joins every line they report.
	/// </summary>
	static List<string> Clicks(Game game, params string[] names) => names.SelectMany(name => game.Run("click " + name)).ToList();

	[Fact]
	public void AnE2ChainTappedInOrderPaysOutAndItsShotKillsTheEnemy()
	{
		var game = ComboWith("N3");
		Assert.Equal(0.1f, Time.timeScale);
		// Tapping N2 before N1 is not accepted.
		Assert.DoesNotContain("removed N2", Clicks(game, "N2"));
		var seen = Clicks(game, "N1");
		Assert.Contains("removed N1", seen);
		Assert.NotEqual(0f, GameObject.Find("Main Camera").transform.position.x);
		seen = Clicks(game, "N2", "N3");
		Assert.Contains("score 6", seen);
		Assert.Contains("created Destroy_Enemy_2(Clone)", seen);
		seen.AddRange(WaitFor(game, () => Time.timeScale == 1));
		Assert.Contains("removed Enemy_2", seen);
		Assert.Contains("removed Destroy_Enemy_2(Clone)", seen);
		Assert.Null(GameObject.FindWithTag("ComboE2"));
	}

	[Fact]
	public void TheE5CursorStoppedOverTheOkZonePaysOut()
	{
		var game = ComboWith("Target");
		// The test treats a cursor past local x 1.2 as being over the OK zone.
		WaitFor(game, () => GameObject.Find("Cursor").transform.localPosition.x > 1.2f);
		var seen = Clicks(game, "Target");
		Assert.Contains("shown Feedback_OK", seen);
		Assert.Contains(seen, line => line.StartsWith("removed ComboE2_"));
		Assert.Contains("score 6", seen);
		Assert.Contains("removed Enemy_2", WaitFor(game, () => Time.timeScale == 1));
	}

	[Fact]
	public void TheE5CursorStoppedOverTheNopeZoneLetsTheEnemyThrough()
	{
		var game = ComboWith("Target");
		// Clicked at once, before the cursor has moved into the OK zone.
		var seen = Clicks(game, "Target");
		Assert.Contains("shown Feedback_FAIL", seen);
		Assert.Contains(seen, line => line.StartsWith("removed ComboE2_"));
		Assert.Equal(1f, Time.timeScale);
		Assert.Contains("shown AttaqueE2", WaitFor(game, () => Controller.life == 2, 10));
		// The failed combo leaves the score text at 5.
		Assert.Equal("5", Controller.scoretext.text);
	}

	[Fact]
	public void AnE8ChainOfFiveTapsPaysOut()
	{
		var game = ComboWith("N5");
		var seen = Clicks(game, "N1", "N2", "N3", "N4", "N5");
		Assert.Contains("score 6", seen);
		Assert.Contains("created Destroy_Enemy_2(Clone)", seen);
	}

	[Fact]
	public void TheE3CounterCountsDownAndItsShotKillsTheEnemy()
	{
		var game = Play("Level2");
		// A Score of 15 reaches the wave that spawns E3.
		Controller.Score = 15;
		WaitFor(game, () => Object.FindObjectOfType<ComboE3>() != null);
		Assert.Equal(0.1f, Time.timeScale);
		// The counter is clicked by the name it has in the scene.
		string counter = Object.FindObjectOfType<ComboE3>().gameObject.name;
		var seen = Clicks(game, counter);
		Assert.Contains("hidden Dix", seen);
		Assert.Contains("shown Neuf", seen);
		// Together with the first click, these nine make ten, which pays out the combo.
		seen = Clicks(game, Enumerable.Repeat(counter, 9).ToArray());
		Assert.Contains("score 16", seen);
		Assert.Contains("created Destroy_Enemy_3(Clone)", seen);
		seen.AddRange(WaitFor(game, () => Time.timeScale == 1));
		Assert.Contains("removed Enemy_3", seen);
		Assert.Contains("removed Destroy_Enemy_3(Clone)", seen);
	}

	[Fact]
	public void E2AndE3EnemiesThatGetThroughCostALifeAndTheE2OneItsCombo()
	{
		var game = ComboWith("N3");
		// Only the first link is tapped, so the E2 enemy gets through; its combo is removed and
		// countComboE2 goes back to 0.
		Clicks(game, "N1");
		var seen = WaitFor(game, () => GameObject.Find("AttaqueE2") != null);
		Assert.Equal(2, Controller.life);
		Assert.Equal(0, Controller.countComboE2);
		Assert.Contains(seen, line => line.StartsWith("removed ComboE2_"));
		WaitFor(game, () => Object.FindObjectOfType<ComboE3>() != null);
		WaitFor(game, () => Controller.life == 1);
		Assert.Equal(1f, Time.timeScale);
	}
}

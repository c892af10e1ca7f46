/*
 * Drives Level1 and Level2 through the Game command runner from HubTests and checks both the lines
 * each command reports and the live scene state. Swipe answers are read off the arrow objects on
 * the tagged notes. Tests set Controller's life and Score directly to reach late states quickly,
 * then advance time in small waits. Each test loads its scene afresh, and the PlayerPrefs stars
 * are set before they are checked.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static HubTests;

public class LevelTests
{
	/// <summary>
	/// Maps the arrow object names on Note_n tagged pieces to the direction word the swipe command
	/// takes; for example, a note named Arrow_Left is answered with "swipe left".
	/// </summary>
	static readonly Dictionary<string, string> Swipes = new Dictionary<string, string> {
		["Arrow_Up"] = "up", ["Arrow_Down"] = "down", ["Arrow_Left"] = "left", ["Arrow_Right"] = "right" };

	/// <summary>
	/// Looked up on every use rather than cached, because each Play loads a new scene with its own
	/// Controller, and a cached one would belong to the previous scene.
	/// </summary>
	static Controller Controller => Object.FindObjectOfType<Controller>();

	[Fact]
	public void SwipesAnswerTheComboAndItsShotKillsTheEnemy()
	{
		var game = Play("Level1");
		WaitFor(game, () => GameObject.FindWithTag("Combo") != null);
		// While a combo is up, the game runs at a tenth of normal speed.
		Assert.Equal(0.1f, Time.timeScale);
		Assert.NotNull(GameObject.Find("Pointeur_1"));
		// A tap during a swipe combo must answer no note.
		Assert.DoesNotContain(game.Run("tap"), line => line.Contains("OK_") || line.Contains("FAIL_"));
		var camera = GameObject.Find("Main Camera").transform;
		var seen = new List<string>();
		for (int n = 1; n <= 3; n++)
		{
			seen.AddRange(game.Run("swipe " + Swipes[GameObject.FindWithTag("Note_" + n).name]));
			Assert.Contains("shown OK_" + n, seen);
			Assert.NotEqual(0f, camera.position.x);
		}
		// Takes the first direction that differs from Note_4's answer, so the fourth swipe is sure
		// to fail; if Note_4 is Arrow_Up, this is "down".
		string wrong = Swipes.Values.First(way => way != Swipes[GameObject.FindWithTag("Note_4").name]);
		// A second Destroy_Enemy, placed far off at y 50, must survive the combo's cleanup.
		// Unity's overloaded != treats a destroyed object as null, which is what the check at the
		// end relies on.
		var stray = Object.Instantiate(Controller.Destroy_Enemy, new Vector3(0, 50, 0), Quaternion.identity);
		seen.AddRange(game.Run("swipe " + wrong));
		Assert.Contains("shown FAIL_4", seen);
		// Three right swipes and one wrong one still score 1 and fire the shot, but the failure
		// costs a life, taking it from 3 to 2.
		Assert.Equal(2, Controller.life);
		Assert.Contains("score 1", seen);
		Assert.Contains("created Destroy_Enemy(Clone)", seen);
		// WaitFor returns only the lines seen while it waits. The extra 0.2 s lets the enemy and
		// both shot removals show up.
		seen = WaitFor(game, () => Time.timeScale == 1);
		seen.AddRange(game.Run("wait 0.2"));
		Assert.Contains("removed Enemy", seen);
		Assert.Contains("removed Destroy_Enemy(Clone)", seen);
		Assert.Contains("hidden OK_1", seen);
		Assert.Contains("hidden FAIL_4", seen);
		Assert.Contains("hidden Pointeurs", seen);
		Assert.Null(GameObject.FindWithTag("Combo"));
		Assert.True(stray != null);
	}

	[Fact]
	public void AnEnemyThatGetsThroughCostsALifeAndTheKillZoneRemovesIt()
	{
		var game = Play("Level1");
		// The enemy reaching the player shows AttaqueE1, and by then a life is already gone.
		var seen = WaitFor(game, () => GameObject.Find("AttaqueE1") != null);
		Assert.Equal(2, Controller.life);
		seen = game.Run("wait 1.1");
		Assert.Contains("hidden Life_3", seen);
		Assert.NotNull(GameObject.Find("Life_2"));
		Assert.Contains("hidden AttaqueE1", seen);
		seen.AddRange(game.Run("wait 2"));
		Assert.Contains("removed Enemy", seen);

		// A fresh run. Moving the KillZone onto the enemy during the slowed combo removes it
		// within one 0.1 s step and restores normal time.
		game = Play("Level1");
		WaitFor(game, () => Time.timeScale < 1);
		GameObject.Find("KillZone").transform.position = GameObject.FindWithTag("Enemy").transform.position;
		Assert.Contains("removed Enemy", game.Run("wait 0.1"));
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void TheLastLifeLostLoadsGameOver()
	{
		var game = Play("Level1");
		// With one life left, letting the first enemy through with no input ends the run.
		Controller.life = 1;
		WaitFor(game, () => game.Over);
		Assert.Equal("GameOver", game.Scene);

		// A failed swipe takes the last life in the frame the enemy reaches Controller.
		game = Play("Level1");
		Controller.life = 1;
		WaitFor(game, () => GameObject.FindWithTag("Combo") != null);
		GameObject.FindWithTag("Enemy").transform.position = new Vector3(1.505f, 0, 0);
		game.Run("swipe " + Swipes.Values.First(way => way != Swipes[GameObject.FindWithTag("Note_1").name]));
		Assert.Equal("GameOver", game.Scene);
	}

	[Fact]
	public void ScoreTiersSwitchWavesShowTheBannerAndGiveLives()
	{
		var game = Play("Level1");
		int[] tiers = { 5, 15, 25, 40 };
		// Each tier swaps spawners; for k = 0, a Score of 5 removes SpawnerMob_Tempo_1 and shows
		// SpawnerMob_Tempo_2, along with the SpeedUp banner, which must hide again within 1.3 s.
		for (int k = 0; k < tiers.Length; k++)
		{
			Controller.Score = tiers[k];
			var seen = game.Run("wait 0.1");
			Assert.Contains("score " + tiers[k], seen);
			Assert.Contains("removed SpawnerMob_Tempo_" + (k + 1), seen);
			Assert.Contains("shown SpawnerMob_Tempo_" + (k + 2), seen);
			Assert.Contains("shown SpeedUp", seen);
			Controller.Score = tiers[k] + 1;
			Assert.NotNull(GameObject.Find("SpeedUp"));
			Assert.Contains("hidden SpeedUp", game.Run("wait 1.3"));
		}
		Controller.life = 1;
		Controller.Score = 20;
		// A Score of 20 grants a life within one 1/60 s frame, and life still being 2 after
		// another 0.05 s shows the bonus is given once, not every frame the score stays 20.
		var burst = game.Run("wait 0.0167");
		Assert.Equal(2, Controller.life);
		burst.AddRange(game.Run("wait 0.05"));
		Assert.Equal(2, Controller.life);
		Assert.Contains("shown FeedbackLife1", burst);
		Controller.Score = 21;
		Assert.Contains("hidden FeedbackLife1", game.Run("wait 2"));
	}

	[Fact]
	public void AScoreOfSeventyClearsTheLevelAndSavesItsStar()
	{
		// Reset first so that a 1 afterwards can only come from clearing the level.
		PlayerPrefs.SetInt("PlayerStar2", 0);
		var game = Play("Level2");
		Controller.Score = 70;
		game.Run("wait 0.1");
		Assert.Equal("LevelSucced", game.Scene);
		Assert.True(game.Over);
		Assert.Equal(1, PlayerPrefs.GetInt("PlayerStar2"));
	}

	[Fact]
	public void AQuickDoubleTapThrowsASpinningShurikenThatRemovesItself()
	{
		var game = Play("Level1");
		// The second tap comes a second after the first, which is too late to count as a double
		// tap; the tap after a further 0.1 s pairs with it and throws.
		game.Run("tap");
		game.Run("wait 1");
		Assert.DoesNotContain("created Shuriken(Clone) (Blade)", game.Run("tap"));
		game.Run("wait 0.1");
		Assert.Contains("created Shuriken(Clone) (Blade)", game.Run("tap"));
		var shuriken = GameObject.Find("Shuriken(Clone)").transform;
		var blade = GameObject.Find("Blade").transform;
		// Reaching the first tier brings up the SpeedUp banner, so its rotation can be measured in
		// the same step.
		Controller.Score = 5;
		game.Run("wait 0.1");
		var banner = GameObject.Find("SpeedUp").transform;
		var (x, spin, turn) = (shuriken.position.x, blade.rotation * Vector3.forward, banner.rotation * Vector3.up);
		// Over 0.0833 s the shuriken must move 2.5 units in x (about 30 units/s), the blade must
		// turn 60° (about 720°/s) and the banner 7.5° (about 90°/s).
		game.Run("wait 0.0833");
		Assert.Equal(x + 2.5f, shuriken.position.x, 3);
		Assert.Equal(60, Vector3.Angle(spin, blade.rotation * Vector3.forward), 1);
		Assert.Equal(7.5f, Vector3.Angle(turn, banner.rotation * Vector3.up), 1);
		game.Run("wait 4.7");
		Assert.NotNull(GameObject.Find("Shuriken(Clone)"));
		WaitFor(game, () => GameObject.Find("Shuriken(Clone)") == null);
	}
}

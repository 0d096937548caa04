/*
 * Checks the rules behind play by setting statics directly and skipping the menus: the ranking and
 * reset of the score tables, the values each power sets and restores, the spawn pause by
 * difficulty and over time, and ghost health per coefficient. Finish loads and then saves a
 * result, as the end of a game does.
 */
using System;
using UnityEngine;
using Xunit;

// The rules under the game's play: the tables, the powers, the spawn pause and ghost health.
public class RuleTests : Play {
	static void Finish (string mode, string name, int level, int score) {
		PacManGame.Mod = mode;
		PacManGame.Player = name;
		PacManGame.level = level;
		ScoreScript.score = score;
		SaveLoad.Load ();
		SaveLoad.Save ();
	}

	[Fact]
	public void TablesRankShiftAndResetBothModes () {
		Finish ("Classique", "A", 1, 5);
		Finish ("Classique", "B", 2, 0);
		Finish ("Classique", "C", 1, 3);
		Finish ("Classique", "D", 1, 7);
		Finish ("Survival", "E", 1, 10);
		Finish ("Survival", "F", 1, 5);
		Finish ("Survival", "G", 1, 7);
		// Assigning the path to itself points PlayerPrefs back at the same file before the tables
		// are read.
		PlayerPrefs.path = PlayerPrefs.path;
		// Slot 9 holds the best result. Classique ranks by level first, so B with level 2 leads,
		// followed by D 7, A 5 and C 3.
		Assert.Equal ("B D A C", string.Join (" ", PlayerPrefs.GetString ("name9"), PlayerPrefs.GetString ("name8"), PlayerPrefs.GetString ("name7"), PlayerPrefs.GetString ("name6")));
		Assert.Equal ("2 1 1 1", string.Join (" ", PlayerPrefs.GetInt ("level9"), PlayerPrefs.GetInt ("level8"), PlayerPrefs.GetInt ("level7"), PlayerPrefs.GetInt ("level6")));
		Assert.Equal ("E10 G7 F5 0", string.Join (" ", PlayerPrefs.GetString ("namesurvival9") + PlayerPrefs.GetInt ("scoresurvival9"),
			PlayerPrefs.GetString ("namesurvival8") + PlayerPrefs.GetInt ("scoresurvival8"), PlayerPrefs.GetString ("namesurvival7") + PlayerPrefs.GetInt ("scoresurvival7"), PlayerPrefs.GetInt ("scoresurvival6")));
		// A survival score of 0 does not enter the table, so BestScore stays false.
		Finish ("Survival", "H", 1, 0);
		Assert.False (SaveLoad.BestScore);
		// The name Reset clears both tables: the top entries read Null with 0.
		Finish ("Classique", "Reset", 1, 0);
		PlayerPrefs.path = PlayerPrefs.path;
		Assert.Equal ("Null0Null0", PlayerPrefs.GetString ("name9") + PlayerPrefs.GetInt ("level9") + PlayerPrefs.GetString ("namesurvival9") + PlayerPrefs.GetInt ("scoresurvival9"));
	}

	[Fact]
	public void EachPowerLastsFiveSecondsAndRestoresTheDefault () {
		Level ("PacMan");
		// 99 lives keep the ghosts from ending the game during the power waits, which last about
		// 40 s.
		Lives_PacMan.lives = 99;
		var powers = new[] {
			Tuple.Create ("Super_Radar", (Func<float>)(() => MineBotAI.RadarRange * GameObject.Find ("Radar Range").transform.localScale.x), 1200f, 42f),
			Tuple.Create ("HS_Radar", (Func<float>)(() => MineBotAI.RadarRange + GameObject.Find ("Radar Range").transform.localScale.x), 0f, 15.5f),
			Tuple.Create ("No_Map", (Func<float>)(() => Camera.main.depth), 3f, 1f),
			Tuple.Create ("Super_Speed_Ghost", (Func<float>)(() => AIPath.speed), 7f, 4f),
			Tuple.Create ("Freeze_Ghost", (Func<float>)(() => AIPath.speed), 2f, 4f),
			Tuple.Create ("Ghost_HP*2", (Func<float>)(() => RayCastShoot.TheDammage), 50f, 100f),
			Tuple.Create ("Ghost_HP/2", (Func<float>)(() => RayCastShoot.TheDammage), 200f, 100f),
		};
		// A second power ends the first at once and runs its own five seconds.
		PowerUP.power = "Super_Radar";
		Do ("goto -19 21", "wait 2");
		// Freeze_Ghost starts 2 s into Super_Radar. At 6.9 s the radar is back at its default of
		// 42, while speed is still 2 from Freeze_Ghost's own five seconds.
		PowerUP.power = "Freeze_Ghost";
		Do ("wait 4.9");
		Assert.Equal (42f, powers [0].Item2 ());
		Assert.Equal (2f, AIPath.speed);
		Do ("wait 0.2");
		foreach (var power in powers) {
			PowerUP.power = power.Item1;
			Do ("wait 4.9");
			// Each tuple gives the value during the power and the default after it, for example
			// speed 7 then 4, and damage 50 for Ghost_HP*2, 200 for Ghost_HP/2, then 100.
			Assert.Equal (power.Item3, power.Item2 ());
			Do ("wait 0.2");
			Assert.Equal (power.Item4, power.Item2 ());
			Assert.Equal ("None", PowerUP.power);
		}
	}

	[Fact]
	public void SurvivalSpawnPauseShrinksWithDifficulty () {
		foreach (var pause in new[] { Tuple.Create ("Easy", 15), Tuple.Create ("Normal", 10), Tuple.Create ("Hard", 5) }) {
			Level ("PacPunk", "Survival", pause.Item1);
			Assert.Equal (pause.Item2, Instanciate_ennemies.timePop);
		}
		// Moving the survival start 3750 s into the past brings the spawn pause down to 1.
		GUI_score.time_start -= 3750;
		Do ("wait 0.1");
		Assert.Equal (1, Instanciate_ennemies.timePop);
	}

	[Fact]
	public void GhostHealthGrowsWithTheCoefficient () {
		for (int coefficient = 1; coefficient <= 3; coefficient++) {
			ennemyHealth.HealthCoefDifficulty = coefficient;
			Level ("PacMan");
			Do ("wait 0");
			// Ghost health is 100 times the coefficient: 100, 200 and 300.
			Assert.Equal (100 * coefficient, GameObject.Find ("Bot:0").GetComponent<ennemyHealth> ().health);
		}
	}
}

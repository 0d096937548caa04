/*
 * Drives the built game through text commands from the menu, through mode, difficulty and
 * character choice, to play, win, loss and the score tables, and asserts on the statics, scene
 * objects, screen lines and printed output each step leaves behind. Each test starts from the menu
 * that the Play base prepares, and several tests reuse Level and TakeTokens to reach a running
 * level.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The game's screens and play, through the example's commands.
public class GameTests : Play {
	[Fact]
	public void MenuShowsTutorialPlayAndQuit () {
		// Continue is clicked first to prove the menu has none: the command reports the missing
		// button instead of failing.
		Do ("click Continue", "click Tutorial");
		Assert.True (Said ("no button: Continue"));
		Assert.Contains (Engine.screen, line => line.Contains ("Attack: Left mouse click"));
		Do ("click Return");
		Do ("click Play");
		Assert.True (Shows ("button: Survival"));
		Menu ();
		Do ("click Quit");
		Assert.True (Application.quitting && Said ("quit"));
	}

	[Fact]
	public void ModeLeadsToCharactersOrDifficulty () {
		Do ("click Play", "click Classique");
		Assert.Equal ("Classique", PacManGame.Mod);
		Assert.True (Shows ("button: [image PacPunk]"));
		// NBots is set to a non-zero value here so that the zero asserted after choosing Survival
		// shows that choosing Survival resets it.
		Instanciate_ennemies.NBots = 7;
		Menu ();
		Do ("click Play", "click Survival");
		Assert.Equal ("Survival", PacManGame.Mod);
		Assert.Equal (0, Instanciate_ennemies.NBots);
		Assert.True (Shows ("button: Hard"));
	}

	[Fact]
	public void DifficultySetsTheGhostsHealthAndReturns () {
		Do ("click Play", "click Survival");
		string[] difficulties = { "Easy", "Normal", "Hard" };
		for (int i = 0; i < 3; i++) {
			Do ("click " + difficulties [i]);
			Assert.Equal (difficulties [i], PacManGame.Difficulty);
			Assert.Equal (i + 1, ennemyHealth.HealthCoefDifficulty);
			Assert.True (Shows ("button: [image PacMan]"));
			Do ("click Return");
		}
		Do ("click Return");
		Assert.True (Shows ("button: Play"));
	}

	[Fact]
	public void CharacterSetsDamageLivesAndStartsTheLevel () {
		foreach (var c in new[] { new { name = "PacGirl", damage = 50, lives = 1 }, new { name = "PacMan", damage = 100, lives = 2 }, new { name = "PacPunk", damage = 150, lives = 3 } }) {
			// The token start count is set to 99 before each level, so the 18 and 15 asserted
			// later can only come from the chosen mode.
			ScoreScript.numberOfJetonStart = 99;
			Level (c.name);
			Assert.Equal (c.damage, RayCastShoot.TheDammage);
			Assert.Equal (c.lives, Lives_PacMan.lives);
			Assert.Equal (c.name + "(Clone)", Player.name);
			Assert.Equal ("(0.0, 1.0, -15.0)", Player.transform.position.ToString ());
			// The life icons on screen are counted, and they must match the lives the character
			// starts with: 1, 2 or 3.
			Assert.Equal (c.lives, Engine.screen.Count (line => line == "label: [image life]"));
		}
		Assert.True (Shows ("label: Score : 0 / 18"));
		Assert.NotNull (Find ("Grid_of_jetons(Clone)"));
		Level ("PacMan", "Survival");
		Assert.Equal (15, ScoreScript.numberOfJetonStart);
		Assert.Null (Find ("Grid_of_jetons(Clone)"));
		Menu ();
		Do ("click Play", "click Classique", "click Return");
		Assert.True (Shows ("button: Normal"));
	}

	[Fact]
	public void TokensScoreAndTheLastOneWins () {
		Level ("PacPunk");
		// The token taken later at -5 -10 is 1.1 away from this point and is not collected, while
		// the next point, about 0.71 away, collects it.
		Do ("goto -5 -11.1");
		Assert.Equal (0, ScoreScript.score);
		Do ("goto -4.5 -10.5");
		Assert.Equal (1, ScoreScript.score);
		Assert.True (Said ("sound: coin") && Shows ("label: Score : 1 / 18"));
		TakeTokens ();
		Assert.Equal ("win", PacManGame.state);
		Assert.True (Shows ("label: T'as gagné PGM!!!!"));
	}

	[Fact]
	public void WinContinuesToTheNextLevelOrQuitsToTheTables () {
		Level ("PacPunk");
		TakeTokens ();
		Do ("click Continue");
		// Continuing from a win raises the level to 2, and the new level holds two ghosts, where
		// level 1 held only Bot:0.
		Assert.Equal ("level_1", PacManGame.state);
		Assert.Equal (2, PacManGame.level);
		Assert.NotNull (Find ("Bot:0"));
		Assert.NotNull (Find ("Bot:1"));
		Assert.True (Shows ("label: Score : 0 / 18"));
		TakeTokens ();
		Do ("click Quit");
		Assert.Equal ("bestscore", PacManGame.state);
	}

	[Fact]
	public void GhostsAreKeptInClassiqueAndSpawnInSurvival () {
		Level ("PacMan");
		GameObject ghost = Find ("Bot:0");
		Assert.Null (Find ("Bot:1"));
		Vector3 bob = Find ("GhostControl:0").transform.localPosition;
		// The ghost is moved to layer 8, and the test then expects its GhostControl to have moved
		// and View to carry the same layer.
		ghost.layer = 8;
		Do ("wait 0.1");
		Assert.NotEqual (bob.ToString (), Find ("GhostControl:0").transform.localPosition.ToString ());
		Assert.Equal (8, Find ("View").layer);
		// In Classique a destroyed ghost is replaced within 0.1 s under the same name, and there
		// is still only one AltTarget.
		Object.Destroy (ghost);
		Do ("wait 0.1");
		Assert.True (ghost == null && Find ("Bot:0") != null);
		Assert.Single (Object.FindObjectsOfType (typeof (AltTarget)));

		Level ("PacPunk", "Survival", "Hard");
		MineBotAI.RadarRange = 0;
		Do ("goto -19 21", "wait 6");
		int spawned = Instanciate_ennemies.NBots;
		Assert.True (spawned >= 1 && Find ("Bot:" + (spawned - 1)) != null);
		while (Instanciate_ennemies.NBots == spawned) Do ("wait 0");
		Do ("wait 4.9");
		Assert.Equal (spawned + 1, Instanciate_ennemies.NBots);
		Do ("wait 0.2");
		Assert.Equal (spawned + 2, Instanciate_ennemies.NBots);
	}

	[Fact]
	public void GhostsChaseAndCatchThePlayerUntilTheLoseScreen () {
		Level ("PacMan");
		Do ("wait 0");
		var ghost = Find ("Bot:0").GetComponent<MineBotAI> ();
		// Before the player comes near, the single AltTarget is bound to this ghost and serves as
		// the ghost's target.
		AltTarget roam = Object.FindObjectsOfType (typeof (AltTarget)).Cast<AltTarget> ().Single ();
		Assert.Equal (ghost.transform, roam.ActiveBot);
		Assert.Equal (roam.transform, ghost.target);
		// Moving to 0 -8 brings the player within the radar range of 12, so the ghost switches its
		// target to the player and closes in.
		Do ("goto 0 -8", "wait 0.5");
		Assert.Equal (Player.transform, ghost.target);
		Assert.InRange (At ("Bot:0").z, -2.3f, -2f);
		Do ("wait 1.5");
		// Being caught takes PacMan from 2 lives to 1 and puts the player back at the start z of
		// -15.
		Assert.Equal (1, Lives_PacMan.lives);
		Assert.Equal (-15, Player.transform.position.z);
		Assert.Single (Engine.screen, "label: [image life]");
		Do ("wait 2");
		Assert.Equal ("loose", PacManGame.state);
		Assert.True (Shows ("label: T'as perdu Gros Nul!!!! \n Score : 0 / 18"));
		Do ("click Next");
		Assert.Equal ("bestscore", PacManGame.state);
	}

	[Fact]
	public void ShotsHurtGhostsAndBulletsStopAtWalls () {
		// A coefficient of 2 gives the ghost 200 health, so PacMan's damage of 100 leaves it at
		// 100 after one hit and kills it with the second.
		ennemyHealth.HealthCoefDifficulty = 2;
		Level ("PacMan");
		AIPath.speed = 0;
		Assert.True (Shows ("label: [image sight]"));
		// Facing backwards, the shot hits a wall: the log reads Mur and no Bullet object is left.
		Do ("look 180 0", "fire", "wait 0.3");
		Assert.True (Said ("sound: fire") && Said ("log: Mur"));
		Assert.Null (Find ("Bullet(Clone)"));
		// Firing again at once makes no sound because shots are spaced in time, and firing after
		// half a second does fire.
		Do ("look 0 0", "fire");
		Assert.False (Said ("sound: fire"));
		Do ("wait 0.5", "look 0 0", "fire");
		var health = Find ("Bot:0").GetComponent<ennemyHealth> ();
		GameObject flash = Camera.main.gameObject.GetComponent<RayCastShoot> ().ShootEffect;
		Assert.Equal (100, health.health);
		Assert.True (Said ("sound: fire") && flash.activeSelf && Find ("Impact(Clone)") != null);
		Assert.NotEqual (0, Camera.main.transform.eulerAngles.x);
		Do ("wait 0.5");
		Assert.True (Said ("log: Bot") && Find ("Impact(Clone)") == null && !flash.activeSelf);
		Do ("look 0 0", "fire");
		// The second hit destroys the ghost's health component, and a fresh Bot:0 takes the
		// ghost's place.
		Assert.True (health == null && Find ("Bot:0") != null);
	}

	[Fact]
	public void ArrowsPointAtGhostsWithinTwelve () {
		Level ("PacMan");
		AIPath.speed = 0;
		Do ("wait 0.1");
		GameObject arrow = Find ("Arrow:0");
		Assert.Equal (Find ("ArrowManager").transform, arrow.transform.parent);
		// The arrow stays hidden while the ghost is farther than twelve from the player.
		Assert.False (arrow.GetComponent<Renderer> ().enabled);
		Do ("goto 0 -8");
		Assert.True (arrow.GetComponent<Renderer> ().enabled);
		// At 0 -8 the red channel equals 1 - 7/12, about 0.42, the value for a distance of 7
		// within a range of 12.
		Assert.Equal (1 - 7f / 12, arrow.GetComponent<Renderer> ().material.color.r, 2);
		Assert.Equal (0.2f, arrow.transform.localPosition.z, 3);
		Object.Destroy (Find ("Bot:0"));
		Do ("wait 0.1");
		// When its ghost is destroyed, the arrow goes with it, and a new Arrow:0 comes with the
		// replacement ghost.
		Assert.True (arrow == null && Find ("Arrow:0") != null);
	}

	[Fact]
	public void RadarSweepsAndFollowsThePlayer () {
		Level ("PacMan");
		float sweep = Find ("Radar").transform.eulerAngles.y;
		Do ("goto 3 -4");
		Assert.Equal (Player.transform.position.ToString (), At ("Radar").ToString ());
		Assert.NotEqual (sweep, Find ("Radar").transform.eulerAngles.y);
	}

	[Fact]
	public void MysteryGiftGivesAPowerForFiveSeconds () {
		Level ("PacPunk");
		MineBotAI.RadarRange = 0;
		// Moving the last gift's time 30 s into the past makes a gift appear at once at one of the
		// six fixed spots.
		Instantiate_Mystery_gift.tDeathGift = Time.time - 30;
		Do ("wait 0.1");
		Vector3 gift = At ("Mystery_gift(Clone)");
		Assert.Contains (gift.ToString (), new[] { "(-10.5, 0.5, 0.0)", "(10.5, 0.5, 0.0)", "(-10.5, 0.5, 13.0)", "(10.5, 0.5, 13.0)", "(-10.5, 0.5, -20.0)", "(10.5, 0.5, -20.0)" });
		// The player stops 1.4 to the side of the gift and still collects it.
		Do ("goto " + (gift.x + 1.4f) + " " + gift.z);
		Assert.Null (Find ("Mystery_gift(Clone)"));
		Assert.NotEqual ("None", PowerUP.power);
		// After collection no gift exists at 29.5 s, and a new one exists by 30.5 s.
		Do ("goto -19 21", "wait 29.5");
		Assert.Null (Find ("Mystery_gift(Clone)"));
		Do ("wait 1");
		Assert.NotNull (Find ("Mystery_gift(Clone)"));
	}

	[Fact]
	public void TeleportersMoveThePlayerAcross () {
		Level ("PacMan");
		Do ("goto 21 1");
		// Going to x 21 puts the player at x -19, and going to x -21 puts the player at x 19, on
		// the opposite side.
		Assert.Equal ("(-19.0, 1.0, 1.0)", Player.transform.position.ToString ());
		Do ("goto -21 0");
		Assert.Equal (19, Player.transform.position.x);
	}

	[Fact]
	public void SurvivalScoresTheWholeSecondsSurvived () {
		Level ("PacPunk", "Survival");
		Do ("wait 3.1");
		// 3.1 s survived scores 3, because only whole seconds count.
		Assert.Equal (3, ScoreScript.score);
		Assert.True (Shows ("label: " + ScoreScript.score));
	}

	[Fact]
	public void BestScoreIsNamedAndShownInTheTables () {
		Level ("PacGirl");
		Do ("goto -5 -10");
		Lives_PacMan.lives = 0;
		Do ("wait 0.1", "click Next", "type A name too long", "click Next");
		// The typed name is cut to 12 characters and stored in slot 9, the top of the Classique
		// table, with the score of 1.
		Assert.Equal ("A name too l", PlayerPrefs.GetString ("name9"));
		Assert.Equal (1, PlayerPrefs.GetInt ("score9"));
		Assert.Equal ("highscore", PacManGame.state);
		Assert.True (Shows ("box: MODE CLASSIQUE :") && Shows ("label: A name too l"));
		Do ("click Quit");
		Assert.True (Shows ("button: Play"));
	}

	[Fact]
	public void HelpersGetGuidsAndACopyGetsAFreshOne () {
		Level ("PacMan");
		var helper = Find ("Bot:0").GetComponent<UnityReferenceHelper> ();
		Assert.True (Said ("log: Created new GUID - " + helper.GetGUID ()));
		var copy = (GameObject)Object.Instantiate (helper.gameObject, new Vector3 (), Quaternion.identity);
		string guid = copy.GetComponent<UnityReferenceHelper> ().GetGUID ();
		// Instantiating a copy gives the copy its own GUID and logs it, rather than sharing the
		// original's.
		Assert.NotEqual (helper.GetGUID (), guid);
		Assert.True (Said ("log: Created new GUID - " + guid));
	}
}

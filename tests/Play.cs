using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The game keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Plays the example's scenes with its commands, as a user does, from the menu with empty tables.
public abstract class Play {
	protected static readonly List<string> output = new List<string> ();

	static Play () {
		Program.Build ();
		Engine.Print = output.Add;
	}

	protected Play () {
		PacManGame.level = 1;
		PacManGame.Player = "";
		PowerUP.power = "None";
		AIPath.speed = 4;
		MineBotAI.RadarRange = 12;
		ennemyHealth.HealthCoefDifficulty = 1;
		Application.quitting = false;
		UnityEngine.Random.seed = 1;
		PlayerPrefs.path = Path.GetTempFileName ();
		Menu ();
	}

	protected static void Menu () {
		PacManGame.state = "menu";
		Engine.Load ("Menu");
		Do ("wait 0");
		Instantiate_Mystery_gift.tDeathGift = Time.time;
	}

	protected static void Level (string character, string mode = "Classique", string difficulty = "Easy") {
		Menu ();
		Do ("click Play", "click " + mode);
		if (mode == "Survival") Do ("click " + difficulty);
		Do ("click " + character);
	}

	protected static void Do (params string[] commands) {
		output.Clear ();
		foreach (string command in commands) Program.Run (command);
	}

	// Takes every token: the grid's three and CoinGenerator's fifteen.
	protected static void TakeTokens () {
		Do ("goto -5 -10", "goto 5 -10", "goto 0 10");
		for (int x = -20; x <= 8; x += 2) Do ("goto " + x + " 19");
	}

	protected static bool Shows (string line) { return Engine.screen.Contains (line); }
	protected static bool Said (string line) { return output.Contains (line); }
	protected static GameObject Find (string name) { return GameObject.Find (name); }
	protected static Vector3 At (string name) { return Find (name).transform.position; }
	protected static GameObject Player { get { return GameObject.FindWithTag ("Player"); } }
}

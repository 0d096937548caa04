/*
 * Spawns ghost enemies each frame, depending on the static PacManGame.Mod. In "Classique" mode it
 * keeps one bot per level number and recreates any missing one. In "Survival" mode it adds a new
 * bot every timePop seconds; the interval shrinks as ScoreScript.score grows and is scaled by
 * PacManGame.Difficulty. Each spawn is a random colour prefab, renamed "Bot:n", parented under
 * "EnnemyManager", and has its "GhostControl" object renamed with the same index.
 */
using UnityEngine;

public class Instanciate_ennemies : MonoBehaviour {

	public static float timePop;
	/// <summary>
	/// Time of the latest spawn, which Survival compares against timePop; it starts at zero.
	/// </summary>
	float t;
	int i;
	/// <summary>
	/// In Classique this equals the level; in Survival it is the index for the next bot name,
	/// raised after each spawn.
	/// </summary>
	public static int NBots;

	void Start () {
		NBots = 0;
	}

	void Update () {

		if (PacManGame.Mod == "Classique") {
			NBots = PacManGame.level;
			for (int j = 0; j < PacManGame.level; j++) {
				// For example, level 3 keeps Bot:0, Bot:1 and Bot:2, respawning whichever one is
				// missing.
				if (GameObject.Find ("Bot:" + j) == null) {
					// Random.Range with ints excludes the upper bound, so i is 0 to 3, one value
					// per prefab.
					i = Random.Range (0, 4);
					t = Time.time;
					if (i == 0) {
						Instantiate (Resources.Load ("Prefab/Ghost_rouge", typeof(GameObject)), new Vector3 (0, 1, 0), Quaternion.identity);
						// Renaming straight away leaves no other "(Clone)" of this prefab for the
						// next spawn's Find to match.
						GameObject.Find ("Ghost_rouge(Clone)").name = "Bot:" + j;
					}
					if (i == 1) {
						Instantiate (Resources.Load ("Prefab/Ghost_rose", typeof(GameObject)), new Vector3 (0, 1, 0), Quaternion.identity);
						GameObject.Find ("Ghost_rose(Clone)").name = "Bot:" + j;
					}
					if (i == 2) {
						Instantiate (Resources.Load ("Prefab/Ghost_orange", typeof(GameObject)), new Vector3 (0, 1, 0), Quaternion.identity);
						GameObject.Find ("Ghost_orange(Clone)").name = "Bot:" + j;
					}
					if (i == 3) {
						Instantiate (Resources.Load ("Prefab/Ghost_bleu", typeof(GameObject)), new Vector3 (0, 1, 0), Quaternion.identity);
						GameObject.Find ("Ghost_bleu(Clone)").name = "Bot:" + j;
					}
					GameObject.Find ("Bot:" + j).transform.parent = GameObject.Find ("EnnemyManager").transform;
					// Renaming means a later Find("GhostControl") cannot return this bot's object
					// again.
					GameObject.Find ("GhostControl").name = "GhostControl:" + j;
				}
			}
		}

		if (PacManGame.Mod == "Survival") {
			if (PacManGame.Difficulty == "Easy") {
			// With a score of 0, Easy gives 15 s, Normal 10 s and Hard 5 s; the clamps below keep
			// it at least 1 s.
			timePop = 15 * (1 - ScoreScript.score / 3750);
			if (timePop <= 1) {
					timePop = 1;
				}
			}
			if (PacManGame.Difficulty == "Normal") {
				timePop = 10 * (1 - ScoreScript.score / 3750);
				if (timePop <= 1) {
					timePop = 1;
				}
			}
			if (PacManGame.Difficulty == "Hard") {
				timePop = 5 * (1 - ScoreScript.score / 3750);
				if (timePop <= 1) {
					timePop = 1;
				}
			}

			// Checked every frame, so a spawn happens on the first frame after the interval
			// passes.
			if (Time.time - t > timePop) {
				i = Random.Range (0, 4);
				t = Time.time;
				if (i == 0) {
					Instantiate (Resources.Load ("Prefab/Ghost_rouge", typeof(GameObject)), new Vector3 (0, 1, 0), Quaternion.identity);
					GameObject.Find ("Ghost_rouge(Clone)").name = "Bot:" + NBots;
				}
				if (i == 1) {
					Instantiate (Resources.Load ("Prefab/Ghost_rose", typeof(GameObject)), new Vector3 (0, 1, 0), Quaternion.identity);
					GameObject.Find ("Ghost_rose(Clone)").name = "Bot:" + NBots;
				}
				if (i == 2) {
					Instantiate (Resources.Load ("Prefab/Ghost_orange", typeof(GameObject)), new Vector3 (0, 1, 0), Quaternion.identity);
					GameObject.Find ("Ghost_orange(Clone)").name = "Bot:" + NBots;
				}
				if (i == 3) {
					Instantiate (Resources.Load ("Prefab/Ghost_bleu", typeof(GameObject)), new Vector3 (0, 1, 0), Quaternion.identity);
					GameObject.Find ("Ghost_bleu(Clone)").name = "Bot:" + NBots;
				}
				GameObject.Find ("Bot:" + NBots).transform.parent = GameObject.Find ("EnnemyManager").transform;
				GameObject.Find ("GhostControl").name = "GhostControl:" + NBots;
				NBots ++;
			}
		}
	}
}

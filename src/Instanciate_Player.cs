/*
 * On start, spawns the chosen character's prefab at (0, 1, -15) and sets its starting lives, then
 * adds the token grid in Classique mode. An unrecognised character spawns nothing and leaves
 * Lives_PacMan.lives as it was.
 */
using UnityEngine;

public class Instanciate_Player : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		if (PacManGame.Character == "PacMan") {
			Instantiate (Resources.Load ("Prefab/PacMan", typeof(GameObject)), new Vector3 (0, 1, -15), Quaternion.identity);

				// Each character starts with a different number of lives: PacMan has 2, PacGirl 1
				// and PacPunk 3.
				Lives_PacMan.lives = 2;

		}
		if (PacManGame.Character == "PacGirl") {
			Instantiate (Resources.Load ("Prefab/PacGirl", typeof(GameObject)), new Vector3 (0, 1, -15), Quaternion.identity);

				Lives_PacMan.lives = 1;

		}
		if (PacManGame.Character == "PacPunk") {
			Instantiate (Resources.Load ("Prefab/PacPunk", typeof(GameObject)), new Vector3 (0, 1, -15), Quaternion.identity);

				Lives_PacMan.lives = 3;

		}

		if (PacManGame.Mod == "Classique") {
			// Only Classique places tokens, which are what its score counts. Survival is scored by
			// time instead.
			Instantiate (Resources.Load ("Prefab/Grid_of_jetons", typeof(GameObject)), new Vector3 (0, 0, 0), Quaternion.identity);	
		}




	}
	
	// Update is called once per frame
	void Update ()
	{

	
	}
	

}

/*
 * Draws the HUD: a text readout chosen by PacManGame.Mod, and one life icon for each remaining
 * life. Only lives values of 1, 2 or 3 draw icons; any other value draws none.
 */
using UnityEngine;

public class GUI_score : MonoBehaviour
{

	public Texture2D pacMan_lives_texture;
	public static string message = null;
	public static float time_start;
	// Use this for initialization
	void Start ()
	{
		// Static, so the survival clock restarts whenever a GUI_score starts.
		time_start = Time.time;
	}
	
	
	void OnGUI ()
	{
		if (PacManGame.Mod == "Classique") {

			// Classique shows tokens collected against the number of tokens at the start.
			message = "Score : " + ScoreScript.score + " / " + ScoreScript.numberOfJetonStart;
			GUI.Label (new Rect (10, 10, 100, 100), message);
		}

		if (PacManGame.Mod == "Survival") {
			
			// Whole seconds elapsed since Start, with the fraction truncated.
			message = ((int)(Time.time - time_start)).ToString ();
			
			GUI.Label (new Rect (10, 10, 100, 100), message);
			
		}

		if (Lives_PacMan.lives == 1) {

			// Icons sit 30 pixels apart, starting at x 110.
			GUI.Label (new Rect (110, 0, 150, 75), pacMan_lives_texture);
		}

		if (Lives_PacMan.lives == 2) {
			
			GUI.Label (new Rect (110, 0, 150, 75), pacMan_lives_texture);
			GUI.Label (new Rect (140, 0, 150, 75), pacMan_lives_texture);
		}

		if (Lives_PacMan.lives == 3) {
			GUI.Label (new Rect (110, 0, 150, 75), pacMan_lives_texture);
			GUI.Label (new Rect (140, 0, 150, 75), pacMan_lives_texture);
			GUI.Label (new Rect (170, 0, 150, 75), pacMan_lives_texture);
		}



	}
}

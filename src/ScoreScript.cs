/*
 * Holds the shared score and token total. In Classique it plays a sound whenever the score rises,
 * and sets the win state once the score reaches the token count registered by JetonScript. In
 * Survival the score is the whole seconds elapsed since GUI_score.time_start.
 */
using UnityEngine;

public class ScoreScript : MonoBehaviour {

	public static int score = 0;
	private int oldScore;

	public AudioClip clip;

	public static int numberOfJetonStart;

	// Use this for initialization
	void Start () {
		
		score = 0 ;
		oldScore = 0;
	}
	
	// Update is called once per frame
	void Update () {
        if (PacManGame.Mod == "Classique")
        {
            if (score > oldScore)
            {
                oldScore = score;
                audio.PlayOneShot(clip);


            }
            if (score >= numberOfJetonStart)
            {
                Application.LoadLevel("Menu");
                PacManGame.state = "win";
            }
        }
        if (PacManGame.Mod == "Survival"){
            score = (int)(Time.time - GUI_score.time_start);
        
        }

	}
}

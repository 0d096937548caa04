/*
 * Keeps ten-entry high score tables for both modes in PlayerPrefs under indexed keys. Load reads
 * every table and, for the current mode, sets BestPlayer to the slot this run would take and
 * BestScore when it qualifies. Save depends on those two fields from a preceding Load: it shifts
 * entries, writes the run into that slot, then stores every table back.
 */
using UnityEngine;

public class SaveLoad : MonoBehaviour {

	public static string[] BestPlayers = new string[10];
    public static string[] BestPlayersSurvival = new string[10];
	public static int[] BestScores = new int[10];
    public static int[] BestScoresSurvival = new int[10];

	public static int BestPlayer = 0;
	public static int[] BestLevels = new int[10];

	public static bool BestScore = false;
	

	public static void Load()
	{
		BestScore = false;
		BestPlayer = 0;
		
		for (int i = 0; i < 10; i++){
			BestPlayers[i] = PlayerPrefs.GetString("name" + i);
			BestLevels[i] = PlayerPrefs.GetInt("level" + i);
			BestScores[i] = PlayerPrefs.GetInt("score" + i);		
            BestPlayersSurvival[i] = PlayerPrefs.GetString("namesurvival" + i);
            BestScoresSurvival[i] = PlayerPrefs.GetInt("scoresurvival" + i);
		}
		
        // The scans go from 0 upward and keep the last match. With stored levels 1, 1, 2 and
        // current level 2, slots 0 and 1 qualify and BestPlayer ends at 1; the equal-level score
        // pass runs afterwards and can still move it to 2.
        if (PacManGame.Mod == "Classique")
        {

            for (int i = 0; i < 10; i++)
            {
                if (PacManGame.level > BestLevels[i])
                {
                    BestPlayer = i;
                    BestScore = true;
                }
            }
            for (int i = 0; i < 10; i++)
            {
                if ((PacManGame.level == BestLevels[i]) && ScoreScript.score > BestScores[i])
                {
                    BestPlayer = i;
                    BestScore = true;
                }
            }
        }
        if (PacManGame.Mod == "Survival")
        {

            for (int i = 0; i < 10; i++)
            {
                if (ScoreScript.score > BestScoresSurvival[i])
                {
                    BestPlayer = i;
                    BestScore = true;
                }
            }
        }
	}
	public static void Save()
	{
		
		if (BestScore){

            if (PacManGame.Mod == "Classique")
            {
                // Entries below the chosen slot move down one index and the entry at index 0 is
                // dropped. With BestPlayer 3, slots 0 to 2 take the old 1 to 3, and slot 3
                // receives the current name, level and score.
                for (int i = 0; i < BestPlayer; i++)
                {
                    BestPlayers[i] = BestPlayers[i + 1];
                    BestLevels[i] = BestLevels[i + 1];
                    BestScores[i] = BestScores[i + 1];
                }
                BestPlayers[BestPlayer] = PacManGame.Player;
                BestLevels[BestPlayer] = PacManGame.level;
                BestScores[BestPlayer] = ScoreScript.score;
            }
            if (PacManGame.Mod == "Survival")
            {
                for (int i = 0; i < BestPlayer; i++)
                {
                    BestPlayersSurvival[i] = BestPlayersSurvival[i + 1];
                    BestScoresSurvival[i] = BestScoresSurvival[i + 1];
                }
                BestPlayersSurvival[BestPlayer] = PacManGame.Player;
                BestScoresSurvival[BestPlayer] = ScoreScript.score;
            }
			
		} 
		// This check runs after the insert, so the name "Reset" overwrites every slot of both
		// tables with "Null" and zeros.
		if (PacManGame.Player == "Reset"){
			for (int i = 0; i < 10; i++){
				BestPlayers[i] = "Null";
				BestLevels[i] = 0;
				BestScores[i] = 0;
                BestPlayersSurvival[i] = "Null";
			    BestScoresSurvival[i] = 0;
			}
			
		}
		
		// Both tables are written back, so the mode not being played is stored unchanged from the
		// values Load read.
		for (int i = 0; i < 10; i++){
			PlayerPrefs.SetString("name" + i, BestPlayers[i]);
			PlayerPrefs.SetInt("level" + i, BestLevels[i]);
			PlayerPrefs.SetInt("score" + i, BestScores[i]);
            PlayerPrefs.SetString("namesurvival" + i, BestPlayersSurvival[i]);
            PlayerPrefs.SetInt("scoresurvival" + i, BestScoresSurvival[i]);
		}
		
		PlayerPrefs.Save();

	}
}

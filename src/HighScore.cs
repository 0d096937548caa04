/*
 * Renders the high score screen, with a survival table on the left and a classique table on the
 * right, each showing ten saved entries from PlayerPrefs. Start must copy the inspector skin into
 * the static GUIHighScore before OnGUILaunch runs. OnGUILaunch uses GUILayout, so it has to be
 * called from inside an OnGUI pass. Its Quit button hands control back by setting
 * PacManGame.state.
 */
using UnityEngine;

public class HighScore : MonoBehaviour
{
	public GUISkin Skin;
	public static GUISkin GUIHighScore;
	// Use this for initialization
	void Start ()
	{
		GUIHighScore = Skin;
	}
	
	public static void OnGUILaunch ()
	{
		float width = 400;
		float height = 325;
		// Centres a 400 by 325 panel. On a 1920 by 1080 screen, x is 760 and y is 377.5, and the
		// two tables are then shifted 300 pixels to each side.
		float x = Screen.width / 2 - width / 2;
		float y = Screen.height / 2 - height / 2; 
		
//High Scores in Survival Mode	
		GUILayout.BeginArea (new Rect (x - 300, y, width, height));
			GUILayout.Box ("MODE SURVIVAL :", GUILayout.ExpandWidth (true), GUILayout.ExpandHeight (true));
				
			// Nested areas use coordinates relative to the enclosing area, so these offsets are
			// measured inside the panel.
			GUILayout.BeginArea (new Rect (0, 20, width, height - 20));
			GUILayout.BeginVertical ();
				GUILayout.BeginArea (new Rect (10, 5, width - 20, 30), GUIHighScore.box);
				GUILayout.BeginVertical ();
					
					GUILayout.BeginHorizontal ();
						GUILayout.Box ("Joueur:", GUILayout.Width (185), GUILayout.ExpandHeight (true));
						GUILayout.Box ("Score Atteint:", GUILayout.Width (185), GUILayout.ExpandHeight (true));
					GUILayout.EndHorizontal ();
					
				GUILayout.EndVertical ();
				GUILayout.EndArea ();
				
				GUILayout.BeginArea (new Rect (10, 33, width - 20, height - 65), GUIHighScore.box);
				GUILayout.BeginVertical ();
		
				// Ten empty boxes, each 21 pixels high, draw row stripes behind the labels laid
				// over them further down.
				for (int i = 0; i  < 10; i++) {
					GUILayout.Box (string.Empty, GUILayout.ExpandWidth (true), GUILayout.Height (21));
				}
					
				GUILayout.EndVertical ();
				GUILayout.EndArea ();
				
				// This area starts 10 pixels further right than the stripes, so the text is
				// indented inside them, and it uses the first custom style of the current skin.
				GUILayout.BeginArea (new Rect (20, 33, width - 20, height - 50), GUI.skin.customStyles [0]);
				GUILayout.BeginHorizontal ();
				
					GUILayout.BeginVertical ();
						for (int l = 0; l < 10; l ++) {
				// Reads the slots from 9 down to 0, so slot 9 appears at the top. A missing key
				// shows as an empty string, and a missing score shows as 0.
				GUILayout.Label (PlayerPrefs.GetString ("namesurvival" + (9-l).ToString ()));
						}
					GUILayout.EndVertical ();
					
					GUILayout.BeginVertical ();
						for (int j = 0; j < 10; j ++) {
				GUILayout.Label (PlayerPrefs.GetInt ("scoresurvival" + (9-j).ToString ()).ToString ());
						}
					GUILayout.EndVertical ();
					
				GUILayout.EndHorizontal ();
				GUILayout.EndArea ();
			
			GUILayout.EndVertical ();
			GUILayout.EndArea ();
		// Every BeginArea, BeginVertical and BeginHorizontal needs its matching End in this order,
		// or GUILayout raises a layout error.
		GUILayout.EndArea ();
	
//High Scores in Classique Mode
		GUILayout.BeginArea (new Rect (x + 300, y, width, height));
			GUILayout.Box ("MODE CLASSIQUE :", GUILayout.ExpandWidth (true), GUILayout.ExpandHeight (true));
			
			GUILayout.BeginArea (new Rect (0, 20, width, height - 20));
			GUILayout.BeginVertical ();
				GUILayout.BeginArea (new Rect (10, 5, width - 20, 30), GUIHighScore.box);
				GUILayout.BeginVertical ();
					
					GUILayout.BeginHorizontal ();
						// Three 121-pixel header columns fill the same 380-pixel inner width that
						// two 185-pixel columns fill in the survival table.
						GUILayout.Box ("Joueur:", GUILayout.Width (121), GUILayout.ExpandHeight (true));
						GUILayout.Box ("Niveau Atteint:", GUILayout.Width (121), GUILayout.ExpandHeight (true));
						GUILayout.Box ("Score Atteint:", GUILayout.Width (121), GUILayout.ExpandHeight (true));
					GUILayout.EndHorizontal ();
					
				GUILayout.EndVertical ();
				GUILayout.EndArea ();
				
				GUILayout.BeginArea (new Rect (10, 33, width - 20, height - 65), GUIHighScore.box);
				GUILayout.BeginVertical ();
					
					for (int k = 0; k  < 10; k++) {
						GUILayout.Box (string.Empty, GUILayout.ExpandWidth (true), GUILayout.Height (21));
					}
					
				GUILayout.EndVertical ();
				GUILayout.EndArea ();
				
				GUILayout.BeginArea (new Rect (20, 33, width - 20, height - 50), GUI.skin.customStyles [0]);
				GUILayout.BeginHorizontal ();
				
					GUILayout.BeginVertical ();
						for (int m = 0; m < 10; m ++) {
							// Classique slots use the keys "name", "level" and "score" followed by
							// a digit, in the same reversed order as the survival table.
							GUILayout.Label (PlayerPrefs.GetString ("name" + (9-m).ToString ()));
						}
					GUILayout.EndVertical ();
					
					GUILayout.BeginVertical ();
						for (int o = 0; o < 10; o ++) {
							GUILayout.Label (PlayerPrefs.GetInt ("level" + (9-o).ToString ()).ToString ());
						}
					GUILayout.EndVertical ();
					
					GUILayout.BeginVertical ();
						for (int p = 0; p < 10; p ++) {
							GUILayout.Label (PlayerPrefs.GetInt ("score" + (9-p).ToString ()).ToString ());
					}
				GUILayout.EndVertical ();
					
			GUILayout.EndHorizontal ();
				GUILayout.EndArea ();
				
			GUILayout.EndVertical ();
			GUILayout.EndArea ();
		GUILayout.EndArea ();
		
		// The title is drawn 400 pixels above the screen centre, using the label style of the high
		// score skin.
		GUI.Label (new Rect (Screen.width / 2 - 200, Screen.height / 2 - 400, 400, 100), "HighScores :", GUIHighScore.label);

		if (GUI.Button(new Rect (50, Screen.height - 100, Screen.width - 100, 50), "Quit"))
		{
			// Only changes the state string; the caller's own logic has to act on the "menu"
			// value.
			PacManGame.state = "menu";
		}
		
	}
}

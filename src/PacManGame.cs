/*
 * Runs the menu flow through the shared static state string. OnGUI draws the screen for the
 * current state, and its buttons change that state. Choices made in the menus (mode, difficulty,
 * character, level, player name) are kept in static fields that other scripts such as SaveLoad
 * read. Picking a character resets the token total, sets the shot damage and loads Level1. After a
 * loss, or quitting after a win, SaveLoad.Load decides between the name-entry screen and the score
 * table.
 */
using UnityEngine;

public class PacManGame : MonoBehaviour {
    
    /// <summary>
    /// Other scripts also set this, for example Lives_PacMan sets "loose" and ScoreScript sets
    /// "win". The value must match a case label exactly to be drawn; "level_1" has no OnGUI case,
    /// so no menu shows during play.
    /// </summary>
    public static string state = "menu";
    public static string Character = "PacMan" ;
    /// <summary>
    /// Raised on each win and reset to 1 while the score table shows; SaveLoad compares it with the
    /// stored levels.
    /// </summary>
    public static int level = 1;
    public static string Mod = "Classique";
    public static string Difficulty = "Easy";
    /// <summary>
    /// Typed on the best-score screen, at most 12 characters; Save treats the exact name "Reset" as
    /// a request to clear both tables.
    /// </summary>
    public static string Player = string.Empty ;
    

    public Texture2D character1_png;
    public Texture2D character2_png;
    public Texture2D character3_png;


    public GUISkin GUILoose;
    public GUISkin GUIHighScore;

    void Start () {

	}

	void Update () {

        switch (state)
        {
            case "win":
			
			    Win();
			break;

            case "loose":
			
			    UpdateLoose();
                
			break;

            case "quit":
			
			    UpdateQuit();
			break;

            case "highscore":
			
			    UpdateHighscore();
			break;
            case "level_1":
                UpdateLevel1();
                break;


        }

       



	}
 
	/// <summary>
	/// OnGUI may run several times per frame, so the screen is rebuilt from state on every call,
	/// and a state change made by a button shows on the next call.
	/// </summary>
	void OnGUI ()
	{
		switch (state)
		{
		case "menu" :

			OnGUIMenu ();
			break;
        case "selectMod":

            OnGUIselectMod();

            break;
        case "selectCharacter":

		    OnGUISelectCharacter();

		break;
        case "difficulty":

            OnGUIDifficulty();
            break;
        case "loose":

			OnGUILoose ();

		break;
            case "win":

                OnGUIWin();

                break;
            case "highscore":

                OnGUIHighscore();

                break;
		case "bestscore" : 
            OnGUIBestscore();

		break;
            case "tutorial":

                OnGUITutorial();

            break;


		}
		

		

	}

	

	void OnGUIMenu (){
		
		// Width minus 100 leaves a 50 pixel margin on each side; on a 1080 pixel tall screen
		// height/5 gives a 216 pixel button.
		if (GUI.Button(new Rect(50 , 100 ,Screen.width-100 , Screen.height/5), "Play")){
            state = "selectMod";

	
		}

        if (GUI.Button(new Rect(50, Screen.height / 2, Screen.width - 100, Screen.height / 5), "Quit"))
        {
            state = "quit";


        }
        if (GUI.Button(new Rect((Screen.width) - 200,Screen.height -100, 100 , 50), "Tutorial"))
        {
            state = "tutorial";

        }
	}

     /// <summary>
     /// Each choice sets ennemyHealth.HealthCoefDifficulty to 1, 2 or 3 before moving on to
     /// character select.
     /// </summary>
     void OnGUIDifficulty()
    {

        

        // Buttons are a fifth of the screen wide and centred by subtracting a tenth. On a 1000
        // pixel tall screen the rows fall at 25, 250, 475 and 700.
        if (GUI.Button(new Rect((Screen.width / 2) - (Screen.width / 10), 25, (Screen.width / 5), (Screen.height / 5)), "Easy"))
        {
            Difficulty = "Easy";
			ennemyHealth.HealthCoefDifficulty = 1;
            state = "selectCharacter";


        }
        if (GUI.Button(new Rect((Screen.width / 2) - (Screen.width / 10), 50 + Screen.height /5 , (Screen.width / 5), (Screen.height / 5)), "Normal"))
        {
            Difficulty = "Normal";
			ennemyHealth.HealthCoefDifficulty = 2;
            state = "selectCharacter";


        }
        if (GUI.Button(new Rect((Screen.width / 2) - (Screen.width / 10), 75 + 2 * Screen.height / 5, (Screen.width / 5), (Screen.height / 5)), "Hard"))
        {
             Difficulty = "Hard";
			ennemyHealth.HealthCoefDifficulty = 3;
            state = "selectCharacter";

        }

        if (GUI.Button(new Rect((Screen.width/2) - (Screen.width/10), 100 + 3*Screen.height/5, (Screen.width / 5), (Screen.height / 5)), "Return"))
        {
            state = "menu";


        }
    }

    /// <summary>
    /// Survival sets Instanciate_ennemies.NBots to 0 and goes through the difficulty screen.
    /// Classique goes straight to character select and leaves HealthCoefDifficulty at whatever it
    /// held.
    /// </summary>
    void OnGUIselectMod() {

        if (GUI.Button(new Rect((Screen.width / 2) - (Screen.width / 4), 100, ( Screen.width/2), (Screen.height / 5)), "Classique"))
        {
            Mod = "Classique";
            state = "selectCharacter";


        }
		if (GUI.Button(new Rect((Screen.width / 2) - (Screen.width / 4), 100+ Screen.height/4, (Screen.width / 2), (Screen.height / 5)), "Survival"))
        {
			Instanciate_ennemies.NBots = 0;
            Mod = "Survival";
            state = "difficulty";

        }

    }

    void OnGUISelectCharacter(){
        
        
        // The 2/5 of width left free is spread around the three slots: on a 1000 pixel wide screen
        // PacGirl starts at 100, PacMan at 400 and PacPunk at 700.
        if (GUI.Button(new Rect((Screen.width - 3*Screen.width/5)/4, 100, Screen.width/5, Screen.height/2), character1_png))
        {
            Character = "PacGirl";
            state = "level_1";
            // The token total is zeroed before Level1 loads because every JetonScript there adds
            // one in Start; the shot damage is 50, 100 or 150 depending on the character.
            ScoreScript.numberOfJetonStart = 0;
            RayCastShoot.TheDammage = 50;
            Application.LoadLevel("Level1");
                

        }
        if (GUI.Button(new Rect((Screen.width - 3 * Screen.width / 5)/2 + Screen.width / 5, 100, Screen.width / 5, Screen.height / 2), character2_png))
        {
            Character = "PacMan";
            state = "level_1";
            ScoreScript.numberOfJetonStart = 0;
            RayCastShoot.TheDammage = 100;
            Application.LoadLevel("Level1");
                

        }
        if (GUI.Button(new Rect(((Screen.width - 3 * Screen.width / 5) * 3/4) + 2*Screen.width / 5, 100, Screen.width / 5, Screen.height / 2), character3_png))
        {
            Character = "PacPunk";
            state = "level_1";
            ScoreScript.numberOfJetonStart = 0;
            RayCastShoot.TheDammage = 150;
            Application.LoadLevel("Level1");
                

        }
        if (GUI.Button(new Rect(50, 200+ Screen.height / 2, Screen.width - 100, Screen.height / 7), "Return"))
        {
            state = "difficulty";


        }
        GUI.Label(new Rect((Screen.width - 3 * Screen.width / 5) / 4, 100 + Screen.height/2, 150, 100), "Name : PacGirl \nStyle: Ninja \nDammage : 50 \nSpeed : 9\nLife: 1");
        GUI.Label(new Rect((Screen.width - 3 * Screen.width / 5)/2 + Screen.width / 5, 100 + Screen.height / 2, 150, 100),  "Name : PacMan \nStyle: OldSchool \nDammage : 75 \nSpeed : 5\nLife: 2");
        GUI.Label(new Rect(((Screen.width - 3 * Screen.width / 5) * 3 / 4) + 2 * Screen.width / 5, 100 + Screen.height / 2, 150, 100), "Name : PacPunk \nStyle: Brutal \nDammage : 150 \nSpeed : 3\nLife: 3");

    }

   
    void UpdateQuit(){

        Application.Quit();
    }

	void OnGUILoose(){
        
            
        // GUI_score.message is appended under the loss text, drawn with the GUILoose label style.
        GUI.Label(new Rect(Screen.width/2 - 200 , Screen.height/2 - 200, 700, 100), "T'as perdu Gros Nul!!!! \n " + GUI_score.message, GUILoose.label);
        if (GUI.Button(new Rect(50,  Screen.height - 100 ,Screen.width-100 , 50), "Next"))
        {
            // Load refreshes the stored tables and sets BestScore when this run qualifies, which
            // picks the name-entry screen or the table.
            SaveLoad.Load();
            if (SaveLoad.BestScore) state = "bestscore";
            else state = "highscore";

	
        }
	}

    void OnGUITutorial()
    {
        GUI.Label(new Rect(Screen.width / 2 - 150, Screen.height-350, 250, 250), " Move forward : Z \n\nMove backward : S \n\nMove left: Q \n\nMove right: D \n\n Attack: Left mouse click");
        GUI.Label(new Rect(Screen.width / 2 - 150, Screen.height - 600, 250, 250), "In survival mod you have to survive ! \n\nIn classique mod you te play at PacMan with guns !");
        if (GUI.Button(new Rect(50, Screen.height - 100, Screen.width - 100, 50), "Return"))
        {
            state = "menu";

        }
    }
	
	void UpdateLoose(){
		
		


			
	}

	void OnGUIWin(){
        GUI.Label(new Rect(Screen.width / 2 - 200, Screen.height /2 - 200, 400, 100), "T'as gagné PGM!!!!", GUILoose.label);
        if (GUI.Button(new Rect(50, Screen.height / 2 + 200, Screen.width - 100, 50), "Continue"))
        {
            // Continue keeps mode and character, clears score and token total, and reloads Level1
            // at the next level.
            level ++;
            state = "level_1";
            ScoreScript.score = 0;
            ScoreScript.numberOfJetonStart = 0;
            Application.LoadLevel("Level1");

        }
        if (GUI.Button(new Rect(50, Screen.height - 100, Screen.width - 100, 50), "Quit"))
        {
            // Level is raised before Load compares it, so a won level is recorded as reaching the
            // next one.
            level++;
            ScoreScript.score = 0;
            SaveLoad.Load();
            if (SaveLoad.BestScore) state = "bestscore";
            else state = "highscore";

        }
    }

    void OnGUIBestscore()
    {
        GUI.Label(new Rect(Screen.width / 2 - 200, Screen.height / 2 - 200, 400, 100), "Bien joué! Dans Les HIGHSCORES!!!!!!!", GUILoose.label);
        GUI.Label(new Rect(Screen.width / 2 - 200, Screen.height / 2 + 100, 400, 100), "Entre ton nom :", GUILoose.label);

        //a mettre au dessus de la textbox pour qu'elle ait une image de fond
        GUILayout.BeginArea(new Rect(Screen.width / 2  + 80, Screen.height / 2 + 80, 350, 90), GUILoose.box);
        GUILayout.Box("", GUILayout.Width(340), GUILayout.Height(80));
        GUILayout.EndArea();

        // TextArea returns the edited text on each call, so Player must be reassigned; input is
        // capped at 12 characters.
        Player = GUI.TextArea(new Rect(Screen.width / 2 + 100, Screen.height / 2 + 100, 350, 50), Player,12,GUILoose.label);      
        if (GUI.Button(new Rect(50, Screen.height - 100, Screen.width - 100, 50), "Next"))
        {
            // Save uses the BestPlayer slot and BestScore flag left by the Load call that led to
            // this screen.
            SaveLoad.Save();
            state = "highscore";

        }        
    }
    void Win()
    {
    }

    /// <summary>
    /// This runs on every GUI call while the table is shown, so the next game starts at level 1
    /// with zero score.
    /// </summary>
    void OnGUIHighscore()
    {
        level = 1;
        ScoreScript.score = 0;
        HighScore.OnGUILaunch();
    }

    void UpdateHighscore()
    {
        
    }

    void UpdateLevel1()
    {
    }
}

using UnityEngine;

public class Lives_PacMan : MonoBehaviour {

	//Un entier pour les vies de PacMan
	public static int lives;
	private int oldlives;
	
	void Start () {
		
	}


	void Update () {

		//Si on perd toutes nos vies 
		if (lives <= 0 )
		{
            PacManGame.state = "loose";

            Application.LoadLevel("Menu");
		}


		//Si on on a des vies mais qu'on est pas sur l'écran alors il faut le faire réaparaitre
		if (lives != 0 && GameObject.FindWithTag("Player") == null)
		{
            if (PacManGame.Character == "PacMan"){
                    Instantiate(Resources.Load("Prefab/PacMan", typeof(GameObject)), new Vector3(0, 1, -15), Quaternion.identity);
            }
            if (PacManGame.Character == "PacGirl"){
                Instantiate(Resources.Load("Prefab/PacGirl", typeof(GameObject)), new Vector3(0, 1, -15), Quaternion.identity);
            }
            if (PacManGame.Character == "PacPunk"){
                Instantiate(Resources.Load("Prefab/PacPunk", typeof(GameObject)), new Vector3(0, 1, -15), Quaternion.identity);
            }
		}
	}


}

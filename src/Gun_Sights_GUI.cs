/*
 * Draws the gun sight texture at the centre of the screen.
 */
using UnityEngine;

public class Gun_Sights_GUI : MonoBehaviour
{

	public Texture2D viseur_texture;
	
	// Use this for initialization
	void Start ()
	{

	}
	
	void OnGUI ()
	{
		// The 50 by 50 box is moved back by half its size so that it is centred.
		GUI.Label (new Rect (Screen.width / 2 - 25, Screen.height / 2 - 25, 50, 50), viseur_texture);
	}
}

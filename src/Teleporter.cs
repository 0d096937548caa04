using UnityEngine;

public class Teleporter : MonoBehaviour {

	float xpos;
	/// <summary>
	/// This must be assigned in the scene, or entering the trigger throws.
	/// </summary>
	public Teleporter destination; // On va lier
	
	void OnTriggerEnter(Collider c)
	{
		if (c.CompareTag("Player"))
		{
			// Only x is taken from the destination; the player keeps their own height and z.
			xpos = destination.gameObject.transform.position.x;
			c.gameObject.transform.position = new Vector3(xpos,c.gameObject.transform.position.y,c.gameObject.transform.position.z); //On spécifie à quelle endroit on teleporte 
		}
	}
}

/*
 * Moves a bullet forward and switches its layer by its distance from the Player, destroying it
 * when it enters a Bot or a Wall trigger.
 */
using UnityEngine;

public class BulletScript : MonoBehaviour
{
	public float SpeedOfBullets;
	private float distance;
	// Use this for initialization
	void Start ()
	{
		SpeedOfBullets = 50.0f;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Moves 50 units per second along the bullet's own forward axis.
		transform.Translate (Vector3.forward * SpeedOfBullets * Time.deltaTime);
		distance = Mathf.Sqrt (Mathf.Pow (transform.position.x - GameObject.FindWithTag ("Player").transform.position.x, 2) + Mathf.Pow (transform.position.z - GameObject.FindWithTag ("Player").transform.position.z, 2));
		
		// Within 3 ground-plane units of the Player it uses layer 12, otherwise layer 8.
		if (distance < 3) {
			gameObject.layer = 12;
		} else {
			gameObject.layer = 8;
		}

	}

	void OnTriggerEnter (Collider c)
	{
		// Touching the Player does nothing, so a fresh bullet is not destroyed by its shooter.
		if (c.collider.CompareTag ("Player")) {

		} else {
			if (c.collider.CompareTag ("Bot")) {
				Debug.Log ("Bot");
				Destroy (gameObject);
			}
			if (c.collider.CompareTag ("Wall")) {
				Debug.Log ("Mur");
				Destroy (gameObject);
				
			}

		}
	}
}

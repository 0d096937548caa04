/*
 * A spinning token that adds itself to the level's token total on start, then adds one to the
 * score and destroys itself once the tagged player gets close.
 */
using UnityEngine;

public class JetonScript : MonoBehaviour {

	public float angle;
	public float dist;
	// Use this for initialization
	void Start () {

		ScoreScript.numberOfJetonStart += 1;
	
	}
	
	// Update is called once per frame
	void Update () {
		angle = Time.time*100;
		transform.rotation = Quaternion.AngleAxis(angle ,Vector3.down );

		if (GameObject.FindWithTag("Player")){
			// Only x and z are compared, so height is ignored; offsets of 0.6 and 0.6 give about
			// 0.85, which is under 1 and collects.
			dist = Mathf.Sqrt(Mathf.Pow(transform.position.x - GameObject.FindWithTag ("Player").transform.position.x,2) + Mathf.Pow(transform.position.z - GameObject.FindWithTag ("Player").transform.position.z,2));
			if(dist < 1){
				ScoreScript.score += 1;
				Destroy (gameObject);
			}
		}

	}
}

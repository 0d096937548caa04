/*
 * A spinning pickup that acts when the tagged player comes within 1.5 units on the horizontal
 * plane. It records the pickup time in Instanciate_Mystery_gift.tDeathGift, writes a randomly
 * chosen power name into PowerUP.power, then destroys itself.
 */
using UnityEngine;

public class Mystery_gift : MonoBehaviour {

	private float angle;
	private float dist;
	private int powerUp;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		angle = Time.time*100;
		transform.rotation = Quaternion.AngleAxis(angle ,Vector3.down);

		if (GameObject.FindWithTag("Player")){
			dist = Mathf.Sqrt(Mathf.Pow(transform.position.x - GameObject.FindWithTag ("Player").transform.position.x,2) + Mathf.Pow(transform.position.z - GameObject.FindWithTag ("Player").transform.position.z,2));
			if(dist < 1.5){

				Instantiate_Mystery_gift.tDeathGift = Time.time;

				// Random.Range with integers excludes the upper bound, so powerUp is 0 to 7 and
				// exactly one of the checks below assigns a name.
				powerUp = Random.Range(0,8);


				if (powerUp == 0){
					PowerUP.power = "Super_Radar";
				}
				if (powerUp == 1) {
					PowerUP.power =  "HS_Radar";

				}
				if (powerUp == 2) {
					PowerUP.power =  "No_Map";

				}
				if (powerUp == 5) {
					PowerUP.power =  "Ghost_HP*2";

				}
				if (powerUp == 6) {
					PowerUP.power =  "Ghost_HP/2";

				}
				if (powerUp == 9) {
					PowerUP.power =  "Infinite_Bullets";

				}
				if (powerUp == 3) {
					PowerUP.power =  "Super_Speed_Ghost";

				}
				if (powerUp == 7) {
					PowerUP.power =  "Pack_Bullets";

				}
				if (powerUp == 8) {
					PowerUP.power =  "No_Bullets";

				}
				if (powerUp == 4) {
					PowerUP.power =  "Freeze_Ghost";

				}

				Destroy (gameObject);
			}
		}
	}
}

/*
 * Places a mystery gift at one of six fixed positions chosen at random, once timePop (30 s) has
 * passed since the static tDeathGift time. The name check means no new gift is created while one
 * already exists. Because tDeathGift starts at 0, the first gift can appear 30 s into Time.time.
 */
using UnityEngine;

public class Instantiate_Mystery_gift : MonoBehaviour {

	private int i;
	private float timePop = 30f;
	public static float tDeathGift = 0;

	void Start () {
	}

	void Update () {

		if (Time.time - tDeathGift > timePop) {
			if (GameObject.Find ("Mystery_gift(Clone)") == null) {
				// Integer range, so i is 0 to 5, matching the six positions below: left or right x
				// at z 0, 13 or -20.
				i = Random.Range (0, 6);
				if (i == 0) {
					Instantiate (Resources.Load ("Prefab/Mystery_gift", typeof(GameObject)), new Vector3 (-10.5f, 0.5f, 0), Quaternion.identity);
				}
				if (i == 1) {
					Instantiate (Resources.Load ("Prefab/Mystery_gift", typeof(GameObject)), new Vector3 (10.5f, 0.5f, 0), Quaternion.identity);
				}
				if (i == 2) {
					Instantiate (Resources.Load ("Prefab/Mystery_gift", typeof(GameObject)), new Vector3 (-10.5f, 0.5f, 13), Quaternion.identity);
				}
				if (i == 3) {
					Instantiate (Resources.Load ("Prefab/Mystery_gift", typeof(GameObject)), new Vector3 (10.5f, 0.5f, 13), Quaternion.identity);
				}
				if (i == 4) {
					Instantiate (Resources.Load ("Prefab/Mystery_gift", typeof(GameObject)), new Vector3 (-10.5f, 0.5f, -20), Quaternion.identity);
				}
				if (i == 5) {
					Instantiate (Resources.Load ("Prefab/Mystery_gift", typeof(GameObject)), new Vector3 (10.5f, 0.5f, -20), Quaternion.identity);
				}
			}
		}
	}
}

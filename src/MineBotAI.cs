using UnityEngine;

/// <summary>
/// A ghost chases the player while the player is within RadarRange on the ground plane, and
/// otherwise roams to its own AltTarget point. Within 1 unit, the token pickup radius, it takes a
/// life and removes the player, whom Lives_PacMan brings back.
/// </summary>
public class MineBotAI : AIPath {

	public static float RadarRange = 12;
	GameObject roam;

	void Start () {
		roam = new GameObject ("AltTarget");
		roam.transform.position = transform.position;
		roam.AddComponent<AltTarget> ().ActiveBot = transform;
	}

	protected override void Update () {
		target = roam.transform;
		GameObject player = GameObject.FindWithTag ("Player");
		if (player) {
			float dist = Mathf.Sqrt (Mathf.Pow (transform.position.x - player.transform.position.x, 2) + Mathf.Pow (transform.position.z - player.transform.position.z, 2));
			if (dist < 1) {
				Lives_PacMan.lives -= 1;
				Destroy (player);
			} else if (dist < RadarRange) {
				target = player.transform;
			}
		}
		base.Update ();
	}

	// The roam point goes with its ghost.
	void OnDestroy () {
		Destroy (roam);
	}
}

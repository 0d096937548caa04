using UnityEngine;

/// <summary>
/// A ghost's health: 100 for each step of difficulty. RayCastShoot's ApplyDammage message takes
/// the damage off, and the ghost dies at 0.
/// </summary>
public class ennemyHealth : MonoBehaviour {

	public static int HealthCoefDifficulty = 1;
	public int health;

	void Start () {
		health = 100 * HealthCoefDifficulty;
	}

	void ApplyDammage (int dammage) {
		health -= dammage;
		if (health <= 0) {
			Destroy (gameObject);
		}
	}
}

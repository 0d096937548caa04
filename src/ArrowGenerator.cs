/*
 * Each frame, gives every numbered bot that exists but has no arrow a new Arrow prefab, parented
 * under ArrowManager and numbered to match the bot.
 */
using UnityEngine;

public class ArrowGenerator : MonoBehaviour
{
	public static int Bots;
		
	// Update is called once per frame
	void Update ()
	{
		for (int i=0; i<=Instanciate_ennemies.NBots; i++) {
			if (GameObject.Find ("Bot:" + i) != null && GameObject.Find ("Arrow:" + i) == null) {
				Instantiate (Resources.Load ("Prefab/Arrow", typeof(GameObject)), new Vector3 (0, 1, -15), Quaternion.identity);
				// The clone is found by its default "Arrow(Clone)" name and renamed right away, so
				// the next pass does not pick up an arrow that is already numbered.
				GameObject.Find ("Arrow(Clone)").transform.parent = GameObject.Find ("ArrowManager").transform;
				GameObject.Find ("Arrow(Clone)").name = "Arrow:" + i;
			}
		}
	}
}

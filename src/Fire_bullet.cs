using UnityEngine;

public class Fire_bullet : MonoBehaviour
{

	int i = 0;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetMouseButtonDown (0)) {
			Instantiate (Resources.Load ("Prefab/Bullet", typeof(GameObject)), transform.position, transform.rotation);
		}
	}
	
}

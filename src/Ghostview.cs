using UnityEngine;

public class Ghostview : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Copies the grandparent's layer every frame so that later layer changes are followed.
		gameObject.layer = transform.parent.parent.gameObject.layer;

	
	}
}

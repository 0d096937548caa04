using System;
using UnityEngine;

public class GhostControl : MonoBehaviour
{
	private float Decal;
	// Use this for initialization
	void Start ()
	{

		// Integer Range excludes its max, so Decal is -1 or 0.
		Decal = UnityEngine.Random.Range(-1,1); 
	
	}
	
	// Update is called once per frame
	void Update ()
	{

		// Bobs up to 0.3 around the parent, with speeds that differ per ghost.
		gameObject.transform.localPosition = new Vector3(0.3f*Mathf.Sin (Time.time*(8+Decal)),0.3f*Mathf.Cos (Time.time*(6+Decal)),0);
		
	}
}

/*
 * Moves this object to a random floor spot whenever ActiveBot comes within distancemin of it on
 * the ground plane.
 */
using System;
using UnityEngine;

public class AltTarget : MonoBehaviour
{
	public Transform ActiveBot;
	public float distance;
	public float distancemin;
	
	// Use this for initialization
	void Start ()
	{
		distancemin = 5.0f;
	}
	
	// Update is called once per frame
	void Update ()
	{
		distance = Mathf.Sqrt (Mathf.Pow (transform.position.x - ActiveBot.position.x, 2) + Mathf.Pow (transform.position.z - ActiveBot.position.z, 2));

		if(distance < distancemin)
		{
			// Random.Range with int arguments excludes the upper bound, so x lands in -14..16 and
			// z in -22..17, with y always 0.
			transform.position=new Vector3(UnityEngine.Random.Range(-14,17),0,UnityEngine.Random.Range(-22,18));

		}
	}
}

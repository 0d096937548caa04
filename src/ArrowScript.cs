/*
 * Points an arrow, on a small ring around TargetCenter, toward its matching GhostControl object,
 * and sizes, hides and colours it by distance. The arrow's name suffix ties it to the ghost, and
 * the arrow destroys itself once the ghost is gone.
 */
using System;
using UnityEngine;

public class ArrowScript : MonoBehaviour
{
	public float DeltaX;
	public float DeltaZ;
	public float Distance;
	public float LocalAngle;
	public float GlobalAngle;
	public string Number;
	public GameObject TargetBot;
	public GameObject Center;
	// Use this for initialization
	void Start ()
	{
		// Needs a name like "Arrow:3"; a name without a colon makes the index lookup fail.
		Number = gameObject.name.Split (':') [1];
		TargetBot = GameObject.Find ("GhostControl:" + Number);
		Center = GameObject.Find ("TargetCenter");
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (TargetBot == null) {
			Destroy (gameObject);
		} else {
			DeltaX = GameObject.Find ("TargetCenter").transform.position.x - TargetBot.transform.position.x;
			DeltaZ = GameObject.Find ("TargetCenter").transform.position.z - TargetBot.transform.position.z;
			Distance = Mathf.Sqrt (Mathf.Pow (DeltaX, 2) + Mathf.Pow (DeltaZ, 2));
		
			// Bearing on the XZ plane, in radians. For example, DeltaX 3 and DeltaZ -4 give
			// Distance 5 and acos(0.8), about 0.64.
			GlobalAngle = Mathf.Sign(DeltaX) * Mathf.Acos (-DeltaZ / Distance);

			// Adds the center's yaw, converted from degrees to radians, so the arrow turns with
			// the view.
			LocalAngle = GlobalAngle + Center.transform.eulerAngles.y * 2 * Mathf.PI / 360;
			gameObject.transform.localPosition = new Vector3 (0.2f * Mathf.Sin (-LocalAngle), 0, 0.2f * Mathf.Cos (LocalAngle));
			gameObject.transform.localEulerAngles = new Vector3 (90, -LocalAngle * 360 / (2 * Mathf.PI), 0);
			if (Distance > 12) {
				renderer.enabled = false;
			} else {
				renderer.enabled = true;
			}
			gameObject.transform.localScale = 1.5f / Distance * Vector3.one;
			// Red when close and green when far: at distance 7 the colour is (0.5, 0.5, 0).
			renderer.material.color = new Color (1 - (Distance - 1) / 12, (Distance - 1) / 12, 0, 1);
		}
	}
}

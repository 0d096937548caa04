using UnityEngine;

public class RadarScript : MonoBehaviour {
    public float angle;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        angle = Time.time * 100;
        transform.rotation = Quaternion.AngleAxis(angle ,Vector3.down);
        // An object tagged Player must exist on every frame, or this line throws.
        transform.position = GameObject.FindWithTag("Player").transform.position;
	}
}

using UnityEngine;

public class CoinGenerator : MonoBehaviour
{
	public GameObject Coin;
	// Use this for initialization
	void Start ()
	{
		for(int i = 0; i<15; i++){

			// Fifteen coins along z = 19, with x from -20 to 8 in steps of 2.
			Instantiate(Coin, new Vector3( (i*2) - 20 , 0, 19), Quaternion.identity);

		
		}
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}

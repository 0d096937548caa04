/*
 * Runs one timed gameplay effect at a time, chosen by the static power string that other code
 * sets. Each frame, Update matches power against the effect names, stamps the start time on the
 * effect's first frame and reapplies its values. Once powerDurate seconds have passed, it restores
 * the default values and resets power to "None".
 */
using UnityEngine;

public class PowerUP : MonoBehaviour {
	/// <summary>
	/// Other code sets this to start an effect, and Update sets it back to "None" when the effect
	/// expires.
	/// </summary>
	public static string power = "None";

	float powerDurate;
	float tStartPower;
	/// <summary>
	/// Shared by all effects; powerRunning names the effect it belongs to.
	/// </summary>
	bool powerUsed;
	string powerRunning;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// A power picked up while another runs first ends the old one through its own expiry,
		// so its values are restored and the new effect gets its own start time.
		if (powerUsed && power != powerRunning) {
			string picked = power;
			power = powerRunning;
			// Moving the start time back past the duration makes the old effect's expiry test
			// pass. For example, with Time.time at 20 and a duration of 5, the start becomes 14
			// and the elapsed time is 6.
			tStartPower = Time.time - powerDurate - 1;
			// The inner call sees power equal to powerRunning, so it does not recurse again; it
			// runs only the old branch's restore and clears powerUsed.
			Update ();
			power = picked;
		}
		powerRunning = power;
		if (power == "None") {
		}
		if (power == "Super_Radar") {
			if (!powerUsed) {
				tStartPower = Time.time;
				powerUsed = true;
			}
			GameObject.Find("Radar Range").transform.localScale = new Vector3(10, 1, 10);
			MineBotAI.RadarRange = 120;
			powerDurate = 5f;
			// The test is strictly greater than, so each effect lasts just over five seconds.
			if (Time.time - tStartPower > powerDurate)
			{
				GameObject.Find("Radar Range").transform.localScale = new Vector3(3.5f, 1, 3.5f); 
				MineBotAI.RadarRange = 12;
				power = "None";
				powerUsed = false;
			}
		}
		if (power == "HS_Radar") {
			if (!powerUsed) {
				tStartPower = Time.time;
				powerUsed = true;
			}
			GameObject.Find("Radar Range").transform.localScale = new Vector3(0, 0, 0);
			MineBotAI.RadarRange = 0;
			powerDurate = 5f;
			if (Time.time - tStartPower > powerDurate)
			{
				GameObject.Find("Radar Range").transform.localScale = new Vector3(3.5f, 1, 3.5f); 
				MineBotAI.RadarRange = 12;
				power = "None";
				powerUsed = false;
			}
		}
		if (power == "No_Map") {
			if (!powerUsed) {
				tStartPower = Time.time;
				powerUsed = true;
			}
			Camera.main.depth = 3;
			powerDurate = 5f;
			if (Time.time - tStartPower > powerDurate)
			{
				Camera.main.depth = 1;
				power = "None";
				powerUsed = false;
			}
		}
		if (power == "Super_Speed_Ghost") {
			if (!powerUsed) {
				tStartPower = Time.time;
				powerUsed = true;
			}
			AIPath.speed = 7;
			powerDurate = 5f;
			if (Time.time - tStartPower > powerDurate)
			{
				AIPath.speed = 4;
				power = "None";
				powerUsed = false;
			}
		}
		if (power == "Freeze_Ghost") {
			if (!powerUsed) {
				tStartPower = Time.time;
				powerUsed = true;
			}
			AIPath.speed = 2;
			powerDurate = 5f;
			if (Time.time - tStartPower > powerDurate)
			{
				AIPath.speed = 4;
				power = "None";
				powerUsed = false;
			}
		}
		if (power == "Ghost_HP*2") {
			if (!powerUsed) {
				tStartPower = Time.time;
				powerUsed = true;
				// Unlike the other branches, which reapply their values every frame, this change
				// is made only once, on the first frame; the expiry undoes it by doubling.
				RayCastShoot.TheDammage = RayCastShoot.TheDammage / 2;
			}
			powerDurate = 5f;
			if (Time.time - tStartPower > powerDurate)
			{
				RayCastShoot.TheDammage = RayCastShoot.TheDammage * 2;
				power = "None";
				powerUsed = false;
			}
		}
		if (power == "Ghost_HP/2") {
			if (!powerUsed) {
				tStartPower = Time.time;
				powerUsed = true;
				RayCastShoot.TheDammage = RayCastShoot.TheDammage * 2;
			}
			powerDurate = 5f;
			if (Time.time - tStartPower > powerDurate)
			{
				RayCastShoot.TheDammage = RayCastShoot.TheDammage / 2;
				power = "None";
				powerUsed = false;
			}
		}
	}
}

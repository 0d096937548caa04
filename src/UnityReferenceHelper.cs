/*
 * Gives the object a serialized, inspector-hidden GUID string that helper-related scripts read
 * through GetGUID. Because of ExecuteInEditMode it also runs outside play mode.
 */
using UnityEngine;
using Pathfinding.Serialization.JsonFx;

/** Helper for editor scripts */
[ExecuteInEditMode]
public class UnityReferenceHelper : MonoBehaviour {
	
	/** Returns the GUID of this unity reference */
	public string GetGUID () {
		return guid;
	}
	
	[HideInInspector]
	[SerializeField]
	private string guid;
	
	public void Awake () {
		Reset ();
	}

	public void Reset () {
		if (guid == null || guid == string.Empty) {
			guid = Pathfinding.Util.Guid.NewGuid().ToString();
			Debug.Log ("Created new GUID - "+guid);
		} else {
			// A copied object can carry over the same serialized guid, so on a clash this copy
			// takes a fresh one.
			UnityReferenceHelper[] helpers = FindObjectsOfType(typeof(UnityReferenceHelper)) as UnityReferenceHelper[];
			foreach (UnityReferenceHelper helper in helpers) {
				if (helper != this && guid == helper.guid) {
					guid = Pathfinding.Util.Guid.NewGuid().ToString();
					Debug.Log ("Created new GUID - "+guid);
					// Once a new GUID is set, the search stops.
					return;
				}
			}
		}
	}
}

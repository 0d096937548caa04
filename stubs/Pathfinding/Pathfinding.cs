// Stand-in for the pathfinding library, not the library itself: only what the game calls. There
// is no maze graph here, so AIPath walks straight at its target.
using UnityEngine;

namespace Pathfinding.Util {
	public struct Guid {
		System.Guid value;

		public static Guid NewGuid () { return new Guid { value = System.Guid.NewGuid () }; }
		public override string ToString () { return value.ToString ("N"); }
	}
}

// Only UnityReferenceHelper's using needs it.
namespace Pathfinding.Serialization.JsonFx { }

public class AIPath : MonoBehaviour {
	public static float speed = 4;
	public Transform target;

	// Moves toward the target on the ground plane at speed units a second.
	protected virtual void Update () {
		if (target == null) return;
		Vector3 to = target.position - transform.position;
		float distance = Mathf.Sqrt (to.x * to.x + to.z * to.z);
		if (distance > 0) transform.position = transform.position + new Vector3 (to.x, 0, to.z) * (Mathf.Min (speed * Time.deltaTime, distance) / distance);
	}
}

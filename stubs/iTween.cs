// Plain stand-in for the iTween library, which can't be had here: MoveTo moves its target in a
// straight line in step with Time.time, each Update a frame (called by the start and the tests,
// as the engine would); Stop leaves the target where it stands.
using UnityEngine;

public class iTween : MonoBehaviour {
	Vector3 from;
	Vector3 to;
	float startTime;
	float duration;

	public static void MoveTo(GameObject target, Vector3 position, float time) {
		iTween tween = target.AddComponent<iTween>();
		tween.from = target.transform.position;
		tween.to = position;
		tween.startTime = Time.time;
		tween.duration = time;
	}

	public static void Stop(GameObject target) {
		iTween tween = target.GetComponent<iTween>();
		if (tween != null) Destroy(tween);
	}

	public virtual void Update() {
		float part = System.Math.Min(1, (Time.time - startTime) / duration);
		transform.position = new Vector3(from.x + (to.x - from.x) * part, from.y + (to.y - from.y) * part, from.z + (to.z - from.z) * part);
		if (part >= 1) Destroy(this);
	}
}

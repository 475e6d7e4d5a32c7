using UnityEngine;

/// <summary>
/// Looks straight down on the target from above.
/// </summary>
public class TopCamera : MonoBehaviour {
	public Transform target;
	public float height = 30;

	void LateUpdate () {
		if (!target)
			return;
		transform.position = target.position + Vector3.up * height;
		transform.rotation = Quaternion.Euler (90, 0, 0);
	}
}

using UnityEngine;

/// <summary>
/// A near, zoomed-in view that follows close behind the target and looks at it.
/// </summary>
public class ZoomCam : MonoBehaviour {
	public Transform target;
	public float distance = 4;
	public float height = 2;

	void LateUpdate () {
		if (!target)
			return;
		transform.position = target.position - target.forward * distance + Vector3.up * height;
		transform.LookAt (target);
	}
}

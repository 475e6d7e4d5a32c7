// Stand-in for Unity's standard SmoothFollow camera script: stays behind and above the target,
// turning and rising after it smoothly, and looks at it.
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
	public Transform target;
	public float distance = 10;
	public float height = 5;
	public float heightDamping = 2;
	public float rotationDamping = 3;

	void LateUpdate()
	{
		if (!target) return;
		float yaw = Mathf.LerpAngle(transform.eulerAngles.y, target.eulerAngles.y, rotationDamping * Time.deltaTime);
		float y = Mathf.Lerp(transform.position.y, target.position.y + height, heightDamping * Time.deltaTime);
		Vector3 position = target.position - Quaternion.Euler(0, yaw, 0) * Vector3.forward * distance;
		position.y = y;
		transform.position = position;
		transform.LookAt(target);
	}
}

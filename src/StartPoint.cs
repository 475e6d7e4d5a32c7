using UnityEngine;

/// <summary>
/// Moves the car onto this point horizontally, keeping its own height, and adds this point's yaw to
/// its rotation.
/// </summary>
public class StartPoint : MonoBehaviour {
	public GameObject car;

	// Use this for initialization
	void Start () {
		car.transform.position = new Vector3(this.transform.position.x, car.transform.position.y, this.transform.position.z);
		car.transform.Rotate (Vector3.up, this.transform.eulerAngles.y);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

using UnityEngine;

/// <summary>
/// A body that LevelCore stops and starts again: Car, Cargo and Wagon. Each is paused by its own
/// type, so none of them derives from another.
/// </summary>
public class PausableBody : MonoBehaviour {

private	Vector3 savedVelocity;
private Vector3 savedAngularVelocity;

	/// <summary>
	/// Velocities are stored before going kinematic so Resume can give them back.
	/// </summary>
	public void Pause() {
		savedVelocity = rigidbody.velocity;
		savedAngularVelocity = rigidbody.angularVelocity;
		rigidbody.isKinematic = true;
	} 
	
	public void Resume() {
		rigidbody.isKinematic = false;
		// VelocityChange applies the stored values directly as a change in velocity, ignoring
		// mass, so motion picks up where Pause left it.
		rigidbody.AddForce(savedVelocity, ForceMode.VelocityChange);
		rigidbody.AddTorque(savedAngularVelocity, ForceMode.VelocityChange);
		
	}
}

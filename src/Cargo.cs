using UnityEngine;

/// <summary>
/// A loose load (Barrel, Crate, ...) that stops with the level and goes on with its velocities.
/// </summary>
public class Cargo : MonoBehaviour {

private	Vector3 savedVelocity;
private Vector3 savedAngularVelocity;

	public void Pause() {
		savedVelocity = rigidbody.velocity;
		savedAngularVelocity = rigidbody.angularVelocity;
		rigidbody.isKinematic = true;
	}

	public void Resume() {
		rigidbody.isKinematic = false;
		rigidbody.AddForce(savedVelocity, ForceMode.VelocityChange);
		rigidbody.AddTorque(savedAngularVelocity, ForceMode.VelocityChange);
	}
}

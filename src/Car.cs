using UnityEngine;

/// <summary>
/// The player's tractor. The accelerate pedal speeds it up along its facing, forwards or backwards
/// as the gear says; the brake slows it to a stop, and with neither it rolls to a stop. The
/// steering wheel turns it while it moves.
/// </summary>
public class Car : PausableBody {
	/// <summary>
	/// 1 drives forwards, -1 backwards.
	/// </summary>
	public static int GEAR_ID = 1;

	public float topSpeed = 8;
	public float acceleration = 4;
	public float brakePower = 12;
	public float rollPower = 2;
	public float turnSpeed = 60;

	void FixedUpdate () {
		// A paused car is kinematic and keeps still.
		if (rigidbody.isKinematic)
			return;

		TractorLights.SetBlend (HUD_Brake.IsPressed () ? 1 : 0);

		float speed = Vector3.Dot (rigidbody.velocity, transform.forward);
		if (HUD_Brake.IsPressed ())
			speed = Mathf.MoveTowards (speed, 0, brakePower * Time.deltaTime);
		else if (HUD_Accelerate.IsPressed ())
			speed = Mathf.Clamp (speed + GEAR_ID * acceleration * Time.deltaTime, -topSpeed, topSpeed);
		else
			speed = Mathf.MoveTowards (speed, 0, rollPower * Time.deltaTime);

		// The turn follows the speed, so a standing car does not turn and reversing turns the other
		// way.
		transform.Rotate (Vector3.up, HUD_SteerWheel.GetAngle () * turnSpeed * speed / topSpeed * Time.deltaTime);
		rigidbody.velocity = transform.forward * speed;

		if (speed != 0)
			LevelCore.StartClock ();
		SoundClass.SetEnginePitch (Mathf.Abs (speed) / topSpeed);
		LevelCore.SavePlayerPosition (transform.position, transform.eulerAngles);
	}

	/// <summary>
	/// Entering a ghost tractor connects the player to it.
	/// </summary>
	void OnTriggerEnter (Collider other) {
		if (other.gameObject.name.StartsWith ("GhostTractor+"))
			LevelCore.ChangePlayer (other.gameObject);
	}
}

// Stand-in for the Unity engine's physics: a Rigidbody keeps its velocities, and each fixed step
// moves a body that is not kinematic by its velocity. There is no collision detection: the host
// hands collisions and trigger entries to the scripts.
namespace UnityEngine
{
	public enum ForceMode { VelocityChange }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		bool kinematic;

		/// <summary>A kinematic body is moved by scripts alone, so it loses its velocities.</summary>
		public bool isKinematic
		{
			get { return kinematic; }
			set { kinematic = value; if (value) velocity = angularVelocity = Vector3.zero; }
		}

		public void AddForce(Vector3 force, ForceMode mode) { if (!kinematic) velocity = velocity + force; }
		public void AddTorque(Vector3 torque, ForceMode mode) { if (!kinematic) angularVelocity = angularVelocity + torque; }
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	public struct ContactPoint
	{
		public Vector3 point;
	}

	public class Collision
	{
		public GameObject gameObject;
		public Collider collider;
		public ContactPoint[] contacts;
	}
}

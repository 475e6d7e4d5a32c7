/*
 * Fails the level when the wagon touches anything outside a fixed list of allowed object names:
 * floor, cargo props and ghost tractor variants. Solid collisions report the first contact point,
 * while trigger entries report the world origin.
 */
using UnityEngine;

public class Wagon : PausableBody {

	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnCollisionEnter (Collision collision) {
	
		// Names must match exactly and are case-sensitive. Any other name, even a renamed copy of
		// an allowed object, ends the level.
		if ((collision.gameObject.name != "Pine_trunks") && (collision.gameObject.name != "Barrel") &&
			(collision.gameObject.name != "Crate") && (collision.gameObject.name != "Floor") &&
			(collision.gameObject.name != "Hay-bale") && (collision.gameObject.name != "Flat Stones") && 
			(collision.gameObject.name != "GhostTractor+Wagon") && (collision.gameObject.name != "GhostTractor+Wagon+Pine") && 
			(collision.gameObject.name != "GhostTractor+Wagon+Barrel") && (collision.gameObject.name != "GhostTractor+Wagon+Create") && 
			(collision.gameObject.name != "GhostTractor+Wagon+Hay")) {
			Debug.Log ("collision.gameObject.name " + collision.gameObject.name); 
			// The first contact point marks where the failure is shown.
			LevelCore.ShowFailedLevel (collision.contacts[0].point);
		}
	}
	
	void OnTriggerEnter (Collider other) {
	
		// Uses the same allowed-name list as OnCollisionEnter, so the two lists have to change
		// together.
		if ((other.gameObject.name != "Pine_trunks") && (other.gameObject.name != "Barrel") &&
			(other.gameObject.name != "Crate") && (other.gameObject.name != "Floor") &&
			(other.gameObject.name != "Hay-bale") && (other.gameObject.name != "Flat Stones") && 
			(other.gameObject.name != "GhostTractor+Wagon") && (other.gameObject.name != "GhostTractor+Wagon+Pine") && 
			(other.gameObject.name != "GhostTractor+Wagon+Barrel") && (other.gameObject.name != "GhostTractor+Wagon+Create") && 
			(other.gameObject.name != "GhostTractor+Wagon+Hay")) {
			Debug.Log ("other.gameObject.name " + other.gameObject.name); 
			// Trigger events carry no contact points, so Vector3.zero is passed instead.
			LevelCore.ShowFailedLevel (Vector3.zero);
		}
	}
}

/*
 * Counts consecutive physics steps with the assigned car within 2 units of this point and ends the
 * level once delayTarget steps are reached; moving away resets the count.
 */
using UnityEngine;

public class MetaPoint : MonoBehaviour {
	public GameObject car;
	public float distance;
	int delay = 0;
	public int delayTarget = 20;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		if(!car) return;

			distance = Vector3.Distance(transform.position, car.transform.position);
			if(distance < 2){
				delay++;
				// With delayTarget 20, the end is requested on the 20th close step and every step
				// after it; LevelCore shows it only once.
				if(delay < delayTarget) return;

				LevelCore.ShowEndLevel();
			}
			else{
				delay=0;
			}

	}
	void OnCollisionEnter(Collision collision) {
		Debug.Log ("collision "+collision.collider.name+"  "+name);
	}
	void OnTriggerEnter(Collider other){
		Debug.Log ("collision "+other.gameObject.name);
	}
}

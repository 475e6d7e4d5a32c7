using UnityEngine;

/// <summary>
/// Empty behaviour with no fields or logic of its own.
/// </summary>
public class ToDo : MonoBehaviour {

		// Use this for initialization
		void Start () {
		
		}
		
		// Update is called once per frame
		void Update () {
	
		}
}

/*
 * Base for the pause HUD, holding the GUI depth its OnGUI assigns.
 */
using UnityEngine;

public class HUD_Settings : MonoBehaviour {
	public int depth;

	void Start () {
	
	}
	
	void Update () {
	
	}
}

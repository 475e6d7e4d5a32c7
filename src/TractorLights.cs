using UnityEngine;

public class TractorLights : MonoBehaviour {
	/// <summary>
	/// Blend state is static, so all instances share it, and each Update of any instance steps it.
	/// </summary>
	static float blend = 0;

	static float targetBlend = 0;
	const float speed = 0.05f;

	static TractorLights INSTANCE;

	// Use this for initialization
	void Start () {
		INSTANCE = this;
		SetBlend (0);
	}
	
	// Update is called once per frame
	void Update () {
		// Moves 0.05 per frame and stops at the target; the rate depends on frame rate.
		if(targetBlend>blend){
			blend=Mathf.Min(blend+speed, targetBlend);		
		}
		else{
			blend=Mathf.Max(blend-speed, targetBlend);	
		}
	
		renderer.material.SetFloat("_Blend", blend);
	}
	
	/// <summary>
	/// Sets only the target; Update moves the shader value toward it over time.
	/// </summary>
	public static void SetBlend(float val){
		targetBlend = val;
	}

}

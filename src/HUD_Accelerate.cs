using UnityEngine;

public class HUD_Accelerate : HUD_Pedal {
	static HUD_Accelerate INSTANCE;

	void Start () {
		INSTANCE = this;
		CalculateRects ();
	}

	/// <summary>
	/// Returns false with no pedal.
	/// </summary>
	public static bool IsPressed () {
		if (!INSTANCE)
			return false;
		return INSTANCE.pressed;
	}
}

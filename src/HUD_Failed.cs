using UnityEngine;

/// <summary>
/// The crash screen: the pause panel's levels and restart buttons under its own caption.
/// </summary>
public class HUD_Failed : HUD_Pause_Settings {
	void Start () {
		CalculateRects();
	}

	public void Show()
	{
		visible=true;
	}

	public void Hide()
	{
		visible=false;
	}
}

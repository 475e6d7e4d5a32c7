/*
 * Shows and hides the pause panel, turning the ad banner on and off with it.
 */
using UnityEngine;

public class HUD_Pause : HUD_Pause_Settings {
	void Start () {
		CalculateRects();
	}
	
	void Update () {	
	}
	
	public void Show()
	{
		visible=true;
        Advertisement.showAdAfterClick();

        Advertisement.ShowBanner();
	}
	
	public void Hide()
	{
		visible=false;
        Advertisement.HideBanner();
	}
}

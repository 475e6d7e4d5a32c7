/*
 * Lays out and draws the pause panel: a darkened column centred on screen, the caption, and two
 * square buttons. One button goes to the level menu scene and the other restarts the current
 * scene. The height of the button row depends on the ad layout chosen in Advertisement.addType.
 */
using UnityEngine;

public class HUD_Pause_Settings : HUD_Settings {
	const float CAPTION_TOP_MARGIN = 64;
	const float BUTTONS_SPACE = 94;
	const float ITEMS_SIZE = 188;

	float BUTTONS_TOP_MARGIN = 936;

	public Texture2D captionPauseTexture;

	public Texture2D levelsTexture;
	public Texture2D restartTexture;
	public Texture2D skipTexture;

	public Texture2D overlayTexture;
	
	protected Rect backRect;
	protected Rect captionRect;
	protected Rect button1Rect;
	protected Rect button2Rect;
	protected Rect button3Rect;
	protected float starsY;
	protected float buttonsY;
	
	public bool visible;
	
	protected void CalculateRects()
	{
		backRect = new Rect(Screen.width/2f-Settings.scaleY(480), 0, Settings.scaleY(960), Screen.height);
		captionRect = new Rect(Screen.width/2f-Settings.scaleY(408/2), Settings.scaleY(CAPTION_TOP_MARGIN), Settings.scaleY(408), Settings.scaleY(BUTTONS_SPACE));

		float px = backRect.x+backRect.width/2;
		float btnSize = Settings.scaleY(ITEMS_SIZE);

		float py = 0;
		// With ad type 1 the row sits 40 pixels plus half the ad height below the screen middle;
		// otherwise it sits 40 pixels above an ad strip at the bottom.
		if(Advertisement.addType==1)
		{
			py = Screen.height/2f+Advertisement.AD_HEIGHT/2f+40 ;
		}
		else
			py = Screen.height-Advertisement.AD_HEIGHT-btnSize-40 ;

		button1Rect = new Rect(px-btnSize-Settings.scaleY(47), py, btnSize, btnSize);
		button2Rect = new Rect(px+Settings.scaleY(47), py, btnSize, btnSize);
	}	
	
	void Update () {
	}
		
	void OnGUI() {
		if(visible==false)
			return;

		GUI.depth = depth;

		// Background
		Graphics.DrawTexture(backRect, overlayTexture,new Rect(0,0,1,1), 10, 10, 10, 10);

		Graphics.DrawTexture(captionRect, captionPauseTexture);

		// Levels
		Graphics.DrawTexture(button1Rect, levelsTexture);
		if(GUI.Button(button1Rect, string.Empty))
		{
			SoundClass.PlayClick();
			Advertisement.HideBanner();
			// always show ad
			Advertisement.showAd();

			Application.LoadLevel(1);
		}

		if(GUI.Button(button2Rect, string.Empty))
		{
			SoundClass.PlayClick();
			Advertisement.HideBanner();
			Application.LoadLevel(Application.loadedLevel);
		}
		Graphics.DrawTexture(button2Rect, restartTexture);

	}
}

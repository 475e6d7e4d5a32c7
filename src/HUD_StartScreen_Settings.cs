/*
 * Holds the start screen's textures and works out their screen rects. CalculateRects stacks the
 * caption above the start button and centres both horizontally. It centres them vertically in the
 * screen height left above a fixed banner strip, and pins the promo image to the lower-left
 * corner.
 */
using UnityEngine;

public class HUD_StartScreen_Settings : MonoBehaviour
{
	public Texture2D promoTexture;
	protected Rect promoTextureRect;
	
	public Texture2D backgroundTexture;
	protected Rect backgroundTextureRect;
	
	public Texture2D captionTexture;
	protected Rect captionRect;
	
	public Texture2D startTexture;
	protected Rect startRect;

	public bool visible = true;
	
	float bannerSize = 50;
	
	protected void CalculateRects ()
	{
	    
		backgroundTextureRect.width = Screen.width;
		backgroundTextureRect.height = Screen.height;
		
		captionRect = new Rect (0, 0, Settings.scaleY (1218.6f), Settings.scaleY (417.6f));
		startRect = new Rect (0, 0, Settings.scaleY (510), Settings.scaleY (154));
		// Reads promoTexture's size, so that texture must be assigned before CalculateRects runs.
		// The image sits 20 px from the left and bottom edges at 1.5 times its size, scaled.
		promoTextureRect = new Rect (20, Screen.height - 20 - Settings.scaleY (promoTexture.height * 1.5f), Settings.scaleY (promoTexture.width * 1.5f), Settings.scaleY (promoTexture.height * 1.5f));
		
		float height = Screen.height - bannerSize;
		
		// The button overlaps the caption's lower 30%. With a 1000-high screen, a 400-high caption
		// and a 150-high button, the block is 430 high and usable height is 950. It starts at
		// 475-215=260 and the button top lands at 540, inside the caption's span of 260 to 660.
		float bottleneckHeight = captionRect.height * 0.7f + startRect.height;
		float startY = ((height / 2) - (bottleneckHeight / 2));
		float captionX = Screen.width / 2f;
		
		captionRect.x = captionX - captionRect.width / 2;
		startRect.x = captionX - (startRect.width / 2);
		captionRect.y = startY;
		
		startRect.y = startY + bottleneckHeight - startRect.height;
	}
	
}

/*
 * Draws the level-select grid page by page, each page one screen width to the right of the last
 * and counted from menu_px, which the inherited page tween slides. Levels whose star count is
 * above -1 get a button that shows an ad and loads the level through GameCore. Locked levels only
 * show the block texture. An arrow is shown while there is another page in that direction.
 */
using UnityEngine;

public class HUD_LevelMenu : HUD_LevelMenu_Settings {
	static HUD_LevelMenu INSTANCE;
	
	void Start () {
		INSTANCE = this;
		// A timeScale of 0 would freeze the page-slide tween, so the menu resets it to 1.
		Time.timeScale=1;

		CalculateRects();		
	}


	void OnGUI() {
		if(visible==false)
			return;

		GUI.DrawTexture(backgroundTextureRect, backgroundTexture);
		GUI.DrawTexture(homeRect, homeTexture);
		if(GUI.Button(homeRect, string.Empty))
		{
			SoundClass.PlayClick();
			Application.LoadLevel(0);
		}

		GUI.DrawTexture(captionRect, captionTexture);

		float px=0, py=0;
		int levelId = 0;
		for(int p=0;p<pageCount;p++)
		{
			float newOffset = p*Screen.width;

			// levelId starts at the page's first level and rises with every cell, even past
			// levelsCount: with a 6 by 3 grid, page 1 starts at 18.
			levelId = p*(int)levelsPerPage;

			// Pages are only laid out while some part of them is on screen, including during the
			// slide.
			if(newOffset+menu_px<Screen.width && newOffset+menu_px+nomCols*(buttonWidth+horizontalMargin)>0)
			{
				for(int i=0;i<nomRows;i++)
				{
					for(int j=0;j<nomCols;j++)
					{
                        if(levelId<levelsCount)
                        {
                            px = newOffset+menu_px+j*(buttonWidth+horizontalMargin);
                            py = menu_py+i*(buttonHeight+verticalMargin);
                            
                            if(UserSettings.GetLevelStar(levelId)>-1)
                            {
                                if(GUI.Button(new Rect(px, py, buttonWidth, buttonHeight), string.Empty))
                                {
                                    Advertisement.showAd();

                                    SoundClass.PlayClick();
                                    GameCore.LoadLevel(levelId);
                                }
                            }
                            
                            DrawButton(levelId, px, py);
                        }
                        
                        levelId++;
					}
				}
			}
		}

		if(HUD_LevelMenu_Settings.activePage>0)
		{
			GUI.DrawTexture(leftArrowRect, leftArrowTexture);
			if(GUI.Button(leftArrowButtonRect, string.Empty))
			{
				SoundClass.PlayClick();
				ShowPreviousPage();
			}
		}
		
		if(HUD_LevelMenu_Settings.activePage < pageCount-1)
		{
			GUI.DrawTexture(rightArrowRect, rightArrowTexture);
			if(GUI.Button(rightArrowButtonRect, string.Empty))
			{
				SoundClass.PlayClick();
				ShowNextPage();
			}
		}
	}

	void DrawButton(int levelId, float px, float py)
	{
		// Skips a button unless its left or right edge lies strictly inside the screen, culling
		// cells of pages that are off screen or sliding.
		if((px>0 && px<Screen.width) || (px+buttonWidth>0 && px+buttonWidth<Screen.width))
		{
			// visible
		}
		else
			return;


		Texture2D tex;
		switch(UserSettings.GetLevelStar(levelId))
		{
			case -1:
				tex = blockTexture;
			break;

			case 0:
				tex = star0Texture;
			break;

			case 1:
				tex = star1Texture;
			break;

			case 2:
				tex = star2Texture;
			break;

			case 3:
				tex = star3Texture;
			break;

			default:
				tex = blockTexture;
			break;
		}
		GUI.DrawTexture(new Rect(px, py, buttonWidth, buttonHeight), tex);

		if(UserSettings.GetLevelStar(levelId)>-1)
		{
			// The one-based level number, centred on the button and placed 100 units times
			// buttonScale below its top.
			DisplayNumber((levelId+1)+string.Empty, (int)(px+buttonWidth/2), (int)(py+100*buttonScale), buttonScale, true, true);
		}
	}
	
	/// <summary>
	/// Eases from b at t = 0 to b + c at t = d, overshooting past b + c before settling; s =
	/// 1.70158 sets how far it overshoots.
	/// </summary>
	float easeOutBack(float t, float b, float c, float d)
	{
		float s = 1.70158f;
		float postFix = c;
		return postFix * ((t=t/d-1)*t*((s+1)*t + s) + 1) + b;
	}
}

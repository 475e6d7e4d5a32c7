/*
 * Draws a full-screen level select backdrop with an immediate-mode GUI grid of level icons. The
 * grid is sized from HUD_SETTINGS and laid out as LINES_ON_PAGE rows of LEVELS_IN_LINES icons.
 * Visibility is a static flag shared by every instance: the static SHOW and HIDE change it, and
 * OnGUI checks it each frame. Clicking any icon hides the screen.
 */
using UnityEngine;

public class HUD_LEVEL_SCREEN : MonoBehaviour
{
    /// <summary>
    /// Static, so showing or hiding through any path affects every instance's OnGUI at once.
    /// </summary>
    private static bool 	VISIBLE = true;

    public Texture2D backTexture;
    public Texture2D star1Texture;
    public Texture2D star2Texture;
    public Texture2D star3Texture;
    public Texture2D levelTexture;

    public static HUD_LEVEL_SCREEN INSTANCE;

    void Start()
    {
        // Gives other code access to the most recently started instance. It is null until a Start
        // has run.
        INSTANCE = this;
    }
	
    void Update()
    {
		
    }
    
	void OnGUI ()
	{
        if (!VISIBLE) return;

        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), backTexture);

        drawButtons();
	}
    
    private void drawButtons()
    {

        // Centers a row whose width counts one margin per icon. With the defaults, 5 × (100 + 10)
        // / 2 = 275, so an 800-wide screen starts at x = 125.
        var startX = Screen.width/2f - HUD_SETTINGS.LEVELS_IN_LINES * (HUD_SETTINGS.LEVEL_ICON_SIZE + HUD_SETTINGS.LEVELS_MARGIN)/2;
        var startY = HUD_SETTINGS.TOP_MARGIN;

        for (int j = 0; j < HUD_SETTINGS.LINES_ON_PAGE; j++)
        {
            for (int i = 0; i < HUD_SETTINGS.LEVELS_IN_LINES; i++)
            {
                GUI.DrawTexture(new Rect(startX + i * (HUD_SETTINGS.LEVEL_ICON_SIZE + HUD_SETTINGS.LEVELS_MARGIN), 
                                         startY + j * (HUD_SETTINGS.LEVEL_ICON_SIZE + HUD_SETTINGS.LEVELS_MARGIN), 
                                         HUD_SETTINGS.LEVEL_ICON_SIZE, 
                                         HUD_SETTINGS.LEVEL_ICON_SIZE), levelTexture);
                // The button has an empty label and uses the same rect as the icon texture drawn
                // just before it. The texture shows, while the button only catches the click.
                if (GUI.Button(new Rect(startX + i * (HUD_SETTINGS.LEVEL_ICON_SIZE + HUD_SETTINGS.LEVELS_MARGIN), 
                                        startY + j * (HUD_SETTINGS.LEVEL_ICON_SIZE + HUD_SETTINGS.LEVELS_MARGIN), 
                                        HUD_SETTINGS.LEVEL_ICON_SIZE, 
                                        HUD_SETTINGS.LEVEL_ICON_SIZE), string.Empty))
                {
                    //LEVEL SELECT
                    HIDE();

                }
            }
        }
    }
    
    private void tryAgain()
    {
        VISIBLE = false;
    }

    private void nextLevel()
    {
    }
    
    public static void SHOW ()
    {
        VISIBLE = true;
    }

    public static void HIDE()
    {
        VISIBLE = false;
    }

    public static void SHOW_FALSE() 
    {
        VISIBLE = true;
    }
}

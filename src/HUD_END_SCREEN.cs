using UnityEngine;

/// <summary>
/// End-of-level overlay drawn with immediate-mode GUI. It draws nothing while VISIBLE is false.
/// </summary>
public class HUD_END_SCREEN : MonoBehaviour
{
    /// <summary>
    /// Static, so SHOW and HIDE work without a reference to the instance.
    /// </summary>
    private static bool 	VISIBLE = false;
    
    private bool drawStar1 = false;
    private bool drawStar2 = false;
    private bool drawStar3 = false;
    public Texture2D backTexture;
    public Texture2D starTexture;
    public Texture2D levelMenuTexture;
    public Texture2D tryAgainTexture;
    public Texture2D nextTexture;

    private bool nextAvailable = true;

    public static HUD_END_SCREEN 		INSTANCE;
	
    void Start()
    {
        INSTANCE = this;
    }
	
    void Update()
    {
		
    }
    
	void OnGUI ()
	{
        if (!VISIBLE) return;
         
        // IMGUI draws in call order, so the background must come first or it would cover the stars
        // and buttons.
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), backTexture);

        drawStars();
        drawButtons();
	}
	
    private void drawStars ()
    {
        // Three 100-pixel slots side by side, centred as a 300-pixel block. With a screen width of
        // 800 they start at x = 250, 350 and 450.
        GUI.DrawTexture(new Rect(Screen.width / 2 - 150, 50, 100, 100), starTexture);
        GUI.DrawTexture(new Rect(Screen.width / 2 - 50, 50, 100, 100), starTexture);
        GUI.DrawTexture(new Rect(Screen.width / 2 + 50, 50, 100, 100), starTexture);
        
    }

    private void drawButtons()
    {

        GUI.DrawTexture(new Rect(Screen.width / 2 - 150, 350, 100, 100), levelMenuTexture);
        // An empty button placed over the same rect as the texture, so the texture acts as the
        // button face.
        if (GUI.Button(new Rect(Screen.width / 2 - 150, 350, 100, 100), string.Empty))
        {
            levelMenu();
        }

        GUI.DrawTexture(new Rect(Screen.width / 2 - 50, 350, 100, 100), tryAgainTexture);
        if (GUI.Button(new Rect(Screen.width / 2 - 50, 350, 100, 100), string.Empty))
        {
            tryAgain();
        }

        if (nextAvailable)
        {
            GUI.DrawTexture(new Rect(Screen.width / 2 + 50, 350, 100, 100), nextTexture);
            if (GUI.Button(new Rect(Screen.width / 2 + 50, 350, 100, 100), string.Empty))
            {
                nextLevel();
            }
        }

    }
    
    private void levelMenu () 
    {
      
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
    
    public static void SHOW_FALSE () 
    {
        VISIBLE = true;
    }
}

using UnityEngine;
using System.Collections;

/// <summary>
/// End-of-level overlay drawn with immediate-mode GUI. It draws nothing while VISIBLE is false.
/// </summary>
public class HUD_EndLevel : HUD_Label
{
    /// <summary>
    /// Static, so SHOW and HIDE work without a reference to the instance; Start hides it again, so a
    /// level starts with it hidden.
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

    /// <summary>
    /// A time at or under the first limit earns 3 stars, at or under the second 2, else 1.
    /// </summary>
    public float threeStarsTime = 20;
    public float twoStarsTime = 30;

    private bool nextAvailable = true;

    public static HUD_EndLevel 		INSTANCE;
	
    void Start()
    {
        INSTANCE = this;
        VISIBLE = false;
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
        DisplayLevelTime(LevelClock.GetTime(), Screen.width / 2, 200, 1, true);
        drawButtons();
	}
	
    private void drawStars ()
    {
        // Three 100-pixel slots side by side, centred as a 300-pixel block. With a screen width of
        // 800 they start at x = 250, 350 and 450.
        if (drawStar1)
            GUI.DrawTexture(new Rect(Screen.width / 2 - 150, 50, 100, 100), starTexture);
        if (drawStar2)
            GUI.DrawTexture(new Rect(Screen.width / 2 - 50, 50, 100, 100), starTexture);
        if (drawStar3)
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
        SoundClass.PlayClick();
        Application.LoadLevel(1);
    }

    private void tryAgain()
    {
        VISIBLE = false;
        SoundClass.PlayClick();
        Application.LoadLevel(Application.loadedLevel);
    }

    private void nextLevel()
    {
        SoundClass.PlayClick();
        GameCore.LoadLevel(Settings.GetActiveLevel() + 1);
    }

    /// <summary>
    /// Rates the level by its time, saves the result, reports it to Google Play and shows the
    /// screen.
    /// </summary>
    public void Show ()
    {
        float time = LevelClock.GetTime();
        int stars = 1;
        if (time <= threeStarsTime)
            stars = 3;
        else if (time <= twoStarsTime)
            stars = 2;
        drawStar1 = true;
        drawStar2 = stars >= 2;
        drawStar3 = stars == 3;

        // A saved time of 0 means the level has no result yet, so there is no record to beat.
        float bestTime = UserSettings.GetLevelTime(Settings.GetActiveLevel());
        if (bestTime > 0 && time < bestTime)
        {
            SoundClass.PlayNewRec();
            GooglePlay.IncrementNewRecordAchievement();
        }

        UserSettings.SaveLevelResult(stars, time);
        GooglePlay.ReportScore(LevelClock.GetLongTime());
        GooglePlay.UnlockLevelAchievement();
        GooglePlay.IncrementEndLevelAchievement(stars);

        // Level ids run 0..35, so the last level has no next.
        nextAvailable = Settings.GetActiveLevel() + 1 < 36;
        StartCoroutine(PlayStars(stars));
        SHOW();
    }

    IEnumerator PlayStars (int stars)
    {
        for (int i = 1; i <= stars; i++)
        {
            yield return new WaitForSeconds(0.4f);
            SoundClass.PlayStar(i);
        }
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

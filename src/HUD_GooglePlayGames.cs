/*
 * Draws the Google Play Games icons and, when the player is not signed in, a dimmed sign-in prompt
 * in place of the requested screen. SetType loads every texture and builds every rect that OnGUI
 * uses, so it has to run before the icons are drawn. A click on an icon either opens achievements
 * or a leaderboard through GooglePlay at once, or records the choice in achievements, services and
 * button and raises the prompt. The prompt's accept area saves the opt-in and passes that recorded
 * choice to GooglePlay. visible and alertVisible are static, so every instance shares them.
 */
using UnityEngine;

public class HUD_GooglePlayGames : MonoBehaviour {

	public static bool visible = true;
	public static bool alertVisible = false;
	public int depth;

	Texture2D gamesAchievementsTexture;
	Texture2D gamesLeaderboardsTexture;
	Texture2D gamesServicesTexture;
	protected Rect gamesAchievementsRect;
	protected Rect gamesLeaderboardsRect;
	protected Rect gamesServicesRect;
	protected Rect gamesSignOutRect;

	Texture2D overlayTexture;
	Texture2D loginTexture;
	protected Rect loginTextureRect;

	/// <summary>
	/// Which screen accepting the prompt asks GooglePlay to open; the leaderboards icon leaves both
	/// false.
	/// </summary>
	bool achievements = false;
	bool services = false;

	/// <summary>
	/// Marks that an icon raised the prompt; accepting then calls InitGooglePlayAndShow instead of
	/// InitGooglePlayWithoutShow.
	/// </summary>
	bool button = false;

	float TOP_MARGIN = 20;

	void Start () {
	}
	
	public void SetType(bool startScreen = false)
	{
		if(startScreen)
			visible = true;
		else
			visible = false;

		// A 1x1 black pixel at 80% alpha, stretched over the whole screen to dim it behind the
		// prompt.
		overlayTexture = new Texture2D(1, 1, TextureFormat.ARGB32, false);
		overlayTexture.SetPixel(0, 0, new Color(0, 0, 0, 0.8f));
		overlayTexture.Apply();
		
		// Resources.Load gives null for a missing asset, and the width reads below would then
		// throw.
		gamesAchievementsTexture = Resources.Load("icon-g-achievements@2x") as Texture2D;
		gamesLeaderboardsTexture = Resources.Load("icon-g-leaderboards@2x") as Texture2D;
		gamesServicesTexture = Resources.Load("icon-g-services@2x") as Texture2D;
		loginTexture = Resources.Load("login") as Texture2D;

		float top_margin = Settings.scaleY(TOP_MARGIN);

		// Each icon is 1.1 times its scaled texture size: achievements sits top right,
		// leaderboards under it, and services top left.
		gamesAchievementsRect = new Rect(0, 0, Settings.scaleY(gamesAchievementsTexture.width)*1.1f, Settings.scaleY(gamesAchievementsTexture.height)*1.1f);
		gamesAchievementsRect.x = Screen.width-Settings.scaleX(20)-gamesAchievementsRect.width;
		gamesAchievementsRect.y = top_margin;

		gamesLeaderboardsRect = new Rect(0, 0, Settings.scaleY(gamesLeaderboardsTexture.width)*1.1f, Settings.scaleY(gamesLeaderboardsTexture.height)*1.1f);
		gamesLeaderboardsRect.x = gamesAchievementsRect.x;
		gamesLeaderboardsRect.y = gamesAchievementsRect.y + TOP_MARGIN+gamesAchievementsRect.height;

		gamesServicesRect = new Rect(0, 0, Settings.scaleY(gamesServicesTexture.width)*1.1f, Settings.scaleY(gamesServicesTexture.height)*1.1f);
		gamesServicesRect.x = Settings.scaleX(20);
		gamesServicesRect.y = top_margin;

		gamesSignOutRect = new Rect(0, 0, Settings.scaleY(gamesServicesTexture.width)*1.1f, Settings.scaleY(gamesServicesTexture.height)*1.1f);
		gamesSignOutRect.x = Settings.scaleX(20);
		gamesSignOutRect.y = gamesServicesRect.y +TOP_MARGIN+gamesServicesRect.height;

		loginTextureRect = new Rect(0, 0, Settings.scaleY(loginTexture.width)*1.5f, Settings.scaleY(loginTexture.height)*1.5f);
		loginTextureRect.x = Screen.width/2f-loginTextureRect.width/2f;
		if(Advertisement.addType==2)
		{
			loginTextureRect.y = (Screen.height-Advertisement.AD_HEIGHT)/2f-loginTextureRect.height/2f;
		}
		else
			loginTextureRect.y = Screen.height/2f-loginTextureRect.height/2f;

		loginTextureRect.y = Screen.height/2f-loginTextureRect.height/2f;


	}
	
	void Update () {
	
	}

	void OnGUI()
	{
		if(visible==false)
			return;

		GUI.depth = depth;

		Graphics.DrawTexture(gamesAchievementsRect, gamesAchievementsTexture);
		Graphics.DrawTexture(gamesLeaderboardsRect, gamesLeaderboardsTexture);
		Graphics.DrawTexture(gamesServicesRect, gamesServicesTexture);

		// Each button is drawn as an invisible GUI.Button over a texture drawn with
		// Graphics.DrawTexture, so the click area is exactly the icon rect. They take no click while
		// the prompt is open.
		GUI.enabled = !alertVisible;
		if(GUI.Button(gamesServicesRect, string.Empty))
		{
			SoundClass.PlayClick();
			if(GooglePlay.Authenticate_User)
			{
				GooglePlay.ShowLeaderboard();
			}
			else
			{
				services=true;
				alertVisible=true;
				achievements = false;
				
				button=true;
			}
		}
		
		if(GUI.Button(gamesAchievementsRect, string.Empty))
		{
			SoundClass.PlayClick();
			if(GooglePlay.Authenticate_User)
			{
				GooglePlay.ShowAchievement();
			}
			else
			{
				achievements=true;
				services=false;
				alertVisible=true;
				button=true;
			}
		}
		
		if(GUI.Button(gamesLeaderboardsRect, string.Empty))
		{
			SoundClass.PlayClick();

			if(GooglePlay.Authenticate_User)
			{
				GooglePlay.ShowLevelLeaderboard();
			}
			else
			{
				services=false;
				alertVisible=true;
				achievements = false;
				
				button=true;
			}

		}
		// GUI.enabled applies to every control that follows, so it is restored here or the
		// prompt's own buttons would be disabled too.
		GUI.enabled = true;

		if(alertVisible)
		{
			Graphics.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), overlayTexture);
			Graphics.DrawTexture(loginTextureRect, loginTexture);
			
			// The decline area covers 15% to 45% of the prompt image's width and 55% to 85% of its
			// height.
			if(GUI.Button(new Rect(loginTextureRect.x+loginTextureRect.width*0.15f, loginTextureRect.y+loginTextureRect.height*0.55f, loginTextureRect.width*0.3f, loginTextureRect.height*0.3f), string.Empty))
			{
				alertVisible=false;
				SoundClass.PlayClick();
			}
			
			// The accept area covers 50% to 85% of the width at the same height; the opt-in is
			// saved before sign-in starts.
			if(GUI.Button(new Rect(loginTextureRect.x+loginTextureRect.width*0.5f, loginTextureRect.y+loginTextureRect.height*0.55f, loginTextureRect.width*0.35f, loginTextureRect.height*0.3f), string.Empty))
			{
				alertVisible=false;
				SoundClass.PlayClick();

				UserSettings.GOOGLE_PLAY = true;
				UserSettings.Save();
				if(button)
					GooglePlay.InitGooglePlayAndShow(achievements, services);
				else
					GooglePlay.InitGooglePlayWithoutShow();
			}
			
			// Takes any other click on the dimmed screen and ignores it, so the prompt stays open
			// until one of the two areas is pressed.
			if(GUI.Button(new Rect(0, 0, Screen.width, Screen.height), string.Empty))
			{
			}
		}
	}
}

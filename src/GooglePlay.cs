/*
 * Connects the game to Google Play Games on Android. It activates the Play Games platform, signs
 * the player in, reports per-level times to leaderboards and pushes achievement progress when
 * levels end or fail. The reporting methods and the Show methods return at once on other
 * platforms, so callers need no platform checks. Achievement and leaderboard IDs come from the
 * GooglePlaySettings base class, and the level index comes from Settings.GetActiveLevel(), so
 * score and leaderboard calls act on whatever level is active when called. InitGooglePlay must run
 * first, because the casts to PlayGamesPlatform below need it to be Social.Active.
 */
using UnityEngine;

public class GooglePlay : GooglePlaySettings
{
    /// <summary>
    /// Holds the last achiev argument passed to InitGooglePlayAndShow; the branch inside that
    /// method's callback reads the parameter, not this field.
    /// </summary>
    public static bool showAchievements = false;
    /// <summary>
    /// Counts levels ended in a row since the last failed one. It lives only in memory, so it
    /// starts at zero on every launch. IncrementEndLevelAchievement raises it and
    /// IncrementFailedLevelAchievement clears it.
    /// </summary>
    public static int withoutCrash = 0;
	
    /// <summary>
    /// Set by each sign-in callback to its result and cleared by SignOut. All callers share it as
    /// the current sign-in state.
    /// </summary>
    public static bool Authenticate_User = false;

	public static void InitGooglePlay () {
        if (Application.platform != RuntimePlatform.Android) 
		{
			return;
		}

        // Activate makes PlayGamesPlatform the Social.Active implementation, which every
        // (PlayGamesPlatform)Social.Active cast in this class relies on.
        GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = true;
        GooglePlayGames.PlayGamesPlatform.Activate ();
        InitGooglePlayWithoutShow();
	}
    
    public static void InitGooglePlayWithoutShow () {
    	// Silent sign-in at startup only happens while the player's saved setting allows it;
    	// SignOut turns that setting off.
    	if (UserSettings.GOOGLE_PLAY) {
            Social.localUser.Authenticate((bool success) => {
                Authenticate_User = success;
                // Each successful sign-in counts as one play session for the farmer achievements.
                if (success)
                    IncrementRunAppAchievement();
			});
		}
	}
    
    public static void InitGooglePlayAndShow (bool achiev = false, bool all = false) {
        showAchievements = achiev;
        Debug.Log("InitGooglePlayAndShow " + showAchievements);
    	// Authentication runs asynchronously. The requested UI opens only from this callback, and
    	// only after a successful sign-in.
    	Social.localUser.Authenticate((bool success) => {
            Authenticate_User = success;
            if (!success)
                return;
            // achiev takes precedence over all. For example, (true, true) shows achievements,
            // (false, true) lists every leaderboard, and (false, false) opens the active level's
            // board.
            if (achiev)
            {
                ShowAchievement();
            }
            else if (all)
            {
                Social.ShowLeaderboardUI();   
            }
            else
            {
                ShowLevelLeaderboard();
            }
		});
	}
    
    public static void SignOut () {
        ((GooglePlayGames.PlayGamesPlatform) Social.Active).SignOut();
    	// The local flag is cleared straight after the platform sign-out, so later checks of
    	// Authenticate_User see the player as signed out.
    	Authenticate_User = false;
        // Clearing the setting stops InitGooglePlayWithoutShow from signing in again on later
        // launches.
        UserSettings.GOOGLE_PLAY = false;
        UserSettings.Save();
	}
    
    public static void ReportScore (long time)
    {
        if (Application.platform != RuntimePlatform.Android) 
		{
			return;
		}
        
        // LeaderboardName has 36 entries, so a level past them, like a night level, or with an
        // empty ID gets no score report.
        if (Settings.GetActiveLevel() >= LeaderboardName.Length || LeaderboardName[Settings.GetActiveLevel()] == string.Empty) return;
        
		// The time is passed unchanged as the score for the active level's board. Its result is
		// ignored, so a failed report is not retried.
		Social.ReportScore(time, LeaderboardName[Settings.GetActiveLevel()], (bool success) => { });
	}
	
	public static void UnlockLevelAchievement () {
        // Settings.GetActiveLevel() is zero-based, and the thresholds below use one-based level
        // numbers. For example, active level 4 gives levelNumber 5.
        int levelNumber = Settings.GetActiveLevel()+1;
        Debug.Log("UnlockLevelAchievement " + levelNumber);
		if (Application.platform != RuntimePlatform.Android) 
		{
			return;
		}
        
        // Reporting 100.0 progress unlocks the achievement outright. Each threshold matches
        // exactly one level number, so at most one achievement is reported per call.
        if (levelNumber == 5)
        {
            Social.ReportProgress(ACH_5_DAYTIME_LEVELS_COMPLETED, 100.0, (bool success) => {});
        }
        
		 if (levelNumber == 10)
        {
            Social.ReportProgress(ACH_10_DAYTIME_LEVELS_COMPLETED, 100.0, (bool success) => {});
        }
        
		 if (levelNumber == 20)
        {
            Social.ReportProgress(ACH_20_DAYTIME_LEVELS_COMPLETED, 100.0, (bool success) => {});
        }
        
		 if (levelNumber == 36)
        {
            Social.ReportProgress(ACH_ALL_DAYTIME_LEVELS_COMPLETED, 100.0, (bool success) => {});
        }
        
		 // Night thresholds are offset by the 36 day levels: 41 = 36+5, 46 = 36+10, 56 = 36+20 and
		 // 72 = 36+36.
		 if (levelNumber == 41)
        {
            Social.ReportProgress(ACH_5_NIGHTTIME_LEVELS_COMPLETED, 100.0, (bool success) => {});
        }
        
		 if (levelNumber == 46)
        {
            Social.ReportProgress(ACH_10_NIGHTTIME_LEVELS_COMPLETED, 100.0, (bool success) => {});
        }
        
        if (levelNumber == 56)
        {
            Social.ReportProgress(ACH_20_NIGHTTIME_LEVELS_COMPLETED, 100.0, (bool success) => {});
        }
        
		 if (levelNumber == 72)
        {
            Social.ReportProgress(ACH_ALL_NIGHTTIME_LEVELS_COMPLETED, 100.0, (bool success) => {});
        }
	}

    /// <summary>
    /// Called once per ended level with its star count. The bronze, silver and gold tiers of a
    /// series are each incremented by one step, so the service tracks each tier's count separately.
    /// </summary>
    public static void IncrementEndLevelAchievement (int star)
    {
        if (Application.platform != RuntimePlatform.Android) 
		{
			return;
		}

        // Only a three-star result advances the star collector tiers, while the persistent driver
        // tiers below advance on every call.
        if (star == 3)
        {
            ((GooglePlayGames.PlayGamesPlatform) Social.Active).IncrementAchievement(ACH_BRONZE_STAR_COLLECTOR, 1,  (bool success) => {});
		    ((GooglePlayGames.PlayGamesPlatform) Social.Active).IncrementAchievement(ACH_SILVER_STAR_COLLECTOR, 1,  (bool success) => {});
		    ((GooglePlayGames.PlayGamesPlatform) Social.Active).IncrementAchievement(ACH_GOLD_STAR_COLLECTOR, 1,  (bool success) => {});
        }
        
        ((GooglePlayGames.PlayGamesPlatform) Social.Active).IncrementAchievement(ACH_BRONZE_PERSISTENT_DRIVER, 1,  
            (bool success) => {});
		((GooglePlayGames.PlayGamesPlatform) Social.Active).IncrementAchievement(ACH_SILVER_PERSISTENT_DRIVER, 1,  
            (bool success) => {});
		((GooglePlayGames.PlayGamesPlatform) Social.Active).IncrementAchievement(ACH_GOLD_PERSISTENT_DRIVER, 1,  
            (bool success) => {});
            
        // The thresholds test for equality, so each tractor ace tier is reported once per streak.
        // For example, the third call after a failed level reports bronze, and calls past the
        // tenth report nothing more.
        withoutCrash++;
        if (withoutCrash == 3)
        {
        	 Social.ReportProgress(ACH_BRONZE_TRACTOR_ACE, 100.0, (bool success) => {});
        }
        
        if (withoutCrash == 5)
        {
        	 Social.ReportProgress(ACH_SILVER_TRACTOR_ACE, 100.0, (bool success) => {});
        }
        
        if (withoutCrash == 10)
        {
        	 Social.ReportProgress(ACH_GOLD_TRACTOR_ACE, 100.0, (bool success) => {});
        }
	}
	
	public static void IncrementFailedLevelAchievement ()  {
        if (Application.platform != RuntimePlatform.Android) 
		{
			return;
		}
        
        // A failed level ends the streak before the crash counters advance, so the next ended
        // level starts counting again from one.
        withoutCrash = 0;

        ((GooglePlayGames.PlayGamesPlatform) Social.Active).IncrementAchievement(ACH_25_TRACTORS_CRASHED, 1,  (bool success) => {});
		((GooglePlayGames.PlayGamesPlatform) Social.Active).IncrementAchievement(ACH_50_TRACTORS_CRASHED, 1,  (bool success) => {});
        ((GooglePlayGames.PlayGamesPlatform) Social.Active).IncrementAchievement(ACH_100_TRACTORS_CRASHED, 1,  (bool success) => {});
        ((GooglePlayGames.PlayGamesPlatform) Social.Active).IncrementAchievement(ACH_250_TRACTORS_CRASHED, 1,  (bool success) => {});
        ((GooglePlayGames.PlayGamesPlatform) Social.Active).IncrementAchievement(ACH_500_TRACTORS_CRASHED, 1,  (bool success) => {});
	}


    /// <summary>
    /// Called from the sign-in callback in InitGooglePlayWithoutShow. It adds one step to each
    /// farmer tier per successful startup sign-in.
    /// </summary>
    public static void IncrementRunAppAchievement ()  {
        if (Application.platform != RuntimePlatform.Android) 
		{
			return;
		}

        ((GooglePlayGames.PlayGamesPlatform) Social.Active).IncrementAchievement(ACH_ROOKIE_FARMER, 1,  
            (bool success) => {});
		((GooglePlayGames.PlayGamesPlatform) Social.Active).IncrementAchievement(ACH_AVERAGE_FARMER, 1,  
            (bool success) => {});
        ((GooglePlayGames.PlayGamesPlatform) Social.Active).IncrementAchievement(ACH_PROFESSIONAL_FARMER, 1,  
            (bool success) => {});
	}
	
	/// <summary>
	/// Adds one step to each best time beater tier per call; comparing times against the record is
	/// left to the caller.
	/// </summary>
	public static void IncrementNewRecordAchievement () {
        if (Application.platform != RuntimePlatform.Android) 
		{
			return;
		}
        
        ((GooglePlayGames.PlayGamesPlatform) Social.Active).IncrementAchievement(ACH_BRONZE_BEST_TIME_BEATER, 1,  
            (bool success) => {});
		((GooglePlayGames.PlayGamesPlatform) Social.Active).IncrementAchievement(ACH_SILVER_BEST_TIME_BEATER, 1,  
            (bool success) => {});
        ((GooglePlayGames.PlayGamesPlatform) Social.Active).IncrementAchievement(ACH_GOLD_BEST_TIME_BEATER, 1,  
            (bool success) => {});
	}
	
	public static void UnlockAllStarsAchievement () {
	}
	
	public static void UnlockAllDayStarsAchievement () {
	}
	
	public static void UnlockAllNightStarsAchievement () {
	}

    public static void ShowLeaderboard () {
        if (Application.platform != RuntimePlatform.Android) 
        {
            return;
        }

        // Opens the service's list of all leaderboards rather than one board.
        Social.ShowLeaderboardUI ();
    }

    /// <summary>
    /// Falls back to the list of all leaderboards when there is no active level or the level has no
    /// leaderboard ID or no entry in LeaderboardName.
    /// </summary>
    public static void ShowLevelLeaderboard () 
    {
        if (Application.platform != RuntimePlatform.Android) 
        {
            return;
        }
        
        // A negative index means no level is active, so the full leaderboard list opens instead of
        // indexing LeaderboardName.
        if (Settings.GetActiveLevel() < 0)
        {
             Social.ShowLeaderboardUI ();
             return;
        }
        
        if (Settings.GetActiveLevel() >= LeaderboardName.Length || LeaderboardName[Settings.GetActiveLevel()] == string.Empty){
            Social.ShowLeaderboardUI ();
        }else{
            ((GooglePlayGames.PlayGamesPlatform)Social.Active).ShowLeaderboardUI(LeaderboardName[Settings.GetActiveLevel()]);
        }
        
    }

    public static void ShowAchievement () {
        if (Application.platform != RuntimePlatform.Android) 
        {
            return;
        }

        // Opens the service's achievements screen for the signed-in player.
        Social.ShowAchievementsUI ();
    }
    
}

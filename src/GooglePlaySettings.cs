/*
 * Holds the Google Play IDs that GooglePlay uses. GooglePlay inherits this class, so its code
 * names these fields without a class prefix. All fields are static and read without an instance,
 * so the MonoBehaviour base and its empty Start and Update add no behaviour. Leaderboard IDs are
 * reached only through LeaderboardName, because the per-level constants are private. Achievement
 * IDs are public fields grouped by series, and the game events in GooglePlay decide when each
 * series advances.
 */
using UnityEngine;

public class GooglePlaySettings : MonoBehaviour
{
	/// <summary>
	/// Each constant is the leaderboard ID for one daytime level. As a const, it is copied into the
	/// array initializer at compile time.
	/// </summary>
	private const string LEAD_LEVEL_1	= "<LEADERBOARD_ID_LEVEL_1>";
    private const string LEAD_LEVEL_2	= "<LEADERBOARD_ID_LEVEL_2>";
    private const string LEAD_LEVEL_3	= "<LEADERBOARD_ID_LEVEL_3>";
	private const string LEAD_LEVEL_4	= "<LEADERBOARD_ID_LEVEL_4>";
    private const string LEAD_LEVEL_5    = "<LEADERBOARD_ID_LEVEL_5>";
    private const string LEAD_LEVEL_6    = "<LEADERBOARD_ID_LEVEL_6>";
    private const string LEAD_LEVEL_7	= "<LEADERBOARD_ID_LEVEL_7>";
    private const string LEAD_LEVEL_8	= "<LEADERBOARD_ID_LEVEL_8>";
    private const string LEAD_LEVEL_9    = "<LEADERBOARD_ID_LEVEL_9>";
    private const string LEAD_LEVEL_10   = "<LEADERBOARD_ID_LEVEL_10>";
    private const string LEAD_LEVEL_11	= "<LEADERBOARD_ID_LEVEL_11>";
    private const string LEAD_LEVEL_12	= "<LEADERBOARD_ID_LEVEL_12>";
    private const string LEAD_LEVEL_13    = "<LEADERBOARD_ID_LEVEL_13>";
    private const string LEAD_LEVEL_14    = "<LEADERBOARD_ID_LEVEL_14>";
    private const string LEAD_LEVEL_15	= "<LEADERBOARD_ID_LEVEL_15>";
    private const string LEAD_LEVEL_16	= "<LEADERBOARD_ID_LEVEL_16>";
    private const string LEAD_LEVEL_17  = "<LEADERBOARD_ID_LEVEL_17>";
    private const string LEAD_LEVEL_18  = "<LEADERBOARD_ID_LEVEL_18>";
    private const string LEAD_LEVEL_19	= "<LEADERBOARD_ID_LEVEL_19>";
    private const string LEAD_LEVEL_20	= "<LEADERBOARD_ID_LEVEL_20>";
    private const string LEAD_LEVEL_21  = "<LEADERBOARD_ID_LEVEL_21>";
    private const string LEAD_LEVEL_22  = "<LEADERBOARD_ID_LEVEL_22>";
    private const string LEAD_LEVEL_23	= "<LEADERBOARD_ID_LEVEL_23>";
    private const string LEAD_LEVEL_24	= "<LEADERBOARD_ID_LEVEL_24>";
    private const string LEAD_LEVEL_25  = "<LEADERBOARD_ID_LEVEL_25>";
    private const string LEAD_LEVEL_26  = "<LEADERBOARD_ID_LEVEL_26>";
    private const string LEAD_LEVEL_27	= "<LEADERBOARD_ID_LEVEL_27>";
    private const string LEAD_LEVEL_28	= "<LEADERBOARD_ID_LEVEL_28>";
    private const string LEAD_LEVEL_29  = "<LEADERBOARD_ID_LEVEL_29>";
    private const string LEAD_LEVEL_30  = "<LEADERBOARD_ID_LEVEL_30>";
    private const string LEAD_LEVEL_31	= "<LEADERBOARD_ID_LEVEL_31>";
    private const string LEAD_LEVEL_32	= "<LEADERBOARD_ID_LEVEL_32>";
    private const string LEAD_LEVEL_33   = "<LEADERBOARD_ID_LEVEL_33>";
    private const string LEAD_LEVEL_34  = "<LEADERBOARD_ID_LEVEL_34>";
    private const string LEAD_LEVEL_35	= "<LEADERBOARD_ID_LEVEL_35>";
    private const string LEAD_LEVEL_36	= "<LEADERBOARD_ID_LEVEL_36>";
    
    /// <summary>
    /// Index i holds the ID for level i+1, matching the zero-based Settings.GetActiveLevel(). For
    /// example, active level 0 reads LEAD_LEVEL_1. C# requires the initializer to list exactly 36
    /// items, so adding a level means adding a constant, an entry and a new size. ReportScore and
    /// ShowLevelLeaderboard check the index against Length before reading.
    /// </summary>
    public static string[] LeaderboardName = new string[36] {
        LEAD_LEVEL_1,  LEAD_LEVEL_2,  LEAD_LEVEL_3,  LEAD_LEVEL_4,  LEAD_LEVEL_5,  LEAD_LEVEL_6,  LEAD_LEVEL_7,  LEAD_LEVEL_8,
        LEAD_LEVEL_9,  LEAD_LEVEL_10, LEAD_LEVEL_11, LEAD_LEVEL_12, LEAD_LEVEL_13, LEAD_LEVEL_14, LEAD_LEVEL_15, LEAD_LEVEL_16,
        LEAD_LEVEL_17, LEAD_LEVEL_18, LEAD_LEVEL_19, LEAD_LEVEL_20, LEAD_LEVEL_21, LEAD_LEVEL_22, LEAD_LEVEL_23, LEAD_LEVEL_24,
        LEAD_LEVEL_25, LEAD_LEVEL_26, LEAD_LEVEL_27, LEAD_LEVEL_28, LEAD_LEVEL_29, LEAD_LEVEL_30, LEAD_LEVEL_31, LEAD_LEVEL_32,
        LEAD_LEVEL_33, LEAD_LEVEL_34, LEAD_LEVEL_35, LEAD_LEVEL_36 };

    
	/// <summary>
	/// UnlockLevelAchievement unlocks these day-level IDs when level numbers 5, 10, 20 and 36 are
	/// completed. Unlike the leaderboard IDs, they are plain static fields and can be reassigned at
	/// runtime.
	/// </summary>
	public static string ACH_5_DAYTIME_LEVELS_COMPLETED         		= "<ACHIEVEMENT_ID_5_DAYTIME_LEVELS_COMPLETED>";
    public static string ACH_10_DAYTIME_LEVELS_COMPLETED      			= "<ACHIEVEMENT_ID_10_DAYTIME_LEVELS_COMPLETED>";
    public static string ACH_20_DAYTIME_LEVELS_COMPLETED      			= "<ACHIEVEMENT_ID_20_DAYTIME_LEVELS_COMPLETED>";
    public static string ACH_ALL_DAYTIME_LEVELS_COMPLETED     			= "<ACHIEVEMENT_ID_ALL_DAYTIME_LEVELS_COMPLETED>";
    public static string ACH_5_NIGHTTIME_LEVELS_COMPLETED				= "";
    public static string ACH_10_NIGHTTIME_LEVELS_COMPLETED     			= "";
    public static string ACH_20_NIGHTTIME_LEVELS_COMPLETED      		= "";
    public static string ACH_ALL_NIGHTTIME_LEVELS_COMPLETED      		= "";
    public static string ACH_PERFECT_DAYTIME_DRIVER  					= "";
    public static string ACH_PERFECT_NIGHTTIME_DRIVER 					= "";
    public static string ACH_PERFECT_DRIVER          					= "";
    /// <summary>
    /// IncrementRunAppAchievement advances all three farmer tiers together, once per successful
    /// startup sign-in.
    /// </summary>
    public static string ACH_ROOKIE_FARMER           					= "<ACHIEVEMENT_ID_ROOKIE_FARMER>";
    public static string ACH_AVERAGE_FARMER         					= "<ACHIEVEMENT_ID_AVERAGE_FARMER>";
    public static string ACH_PROFESSIONAL_FARMER     					= "<ACHIEVEMENT_ID_PROFESSIONAL_FARMER>";
    /// <summary>
    /// IncrementNewRecordAchievement advances the three best time beater tiers together, one step
    /// per call.
    /// </summary>
    public static string ACH_BRONZE_BEST_TIME_BEATER 					= "<ACHIEVEMENT_ID_BRONZE_BEST_TIME_BEATER>";
    public static string ACH_SILVER_BEST_TIME_BEATER 					= "<ACHIEVEMENT_ID_SILVER_BEST_TIME_BEATER>";
    public static string ACH_GOLD_BEST_TIME_BEATER   					= "<ACHIEVEMENT_ID_GOLD_BEST_TIME_BEATER>";
    /// <summary>
    /// These three tiers advance only when IncrementEndLevelAchievement receives a star count of
    /// exactly 3.
    /// </summary>
    public static string ACH_BRONZE_STAR_COLLECTOR        				= "<ACHIEVEMENT_ID_BRONZE_STAR_COLLECTOR>";
    public static string ACH_SILVER_STAR_COLLECTOR        				= "<ACHIEVEMENT_ID_SILVER_STAR_COLLECTOR>";
    public static string ACH_GOLD_STAR_COLLECTOR          				= "<ACHIEVEMENT_ID_GOLD_STAR_COLLECTOR>";
    /// <summary>
    /// Every call to IncrementEndLevelAchievement advances these tiers, whatever its star count.
    /// </summary>
    public static string ACH_BRONZE_PERSISTENT_DRIVER    				= "<ACHIEVEMENT_ID_BRONZE_PERSISTENT_DRIVER>";
    public static string ACH_SILVER_PERSISTENT_DRIVER    				= "<ACHIEVEMENT_ID_SILVER_PERSISTENT_DRIVER>";
    public static string ACH_GOLD_PERSISTENT_DRIVER      				= "<ACHIEVEMENT_ID_GOLD_PERSISTENT_DRIVER>";
    /// <summary>
    /// Unlike the incremental series, these tiers are unlocked with 100.0 progress when the
    /// in-memory withoutCrash streak reaches exactly 3, 5 or 10.
    /// </summary>
    public static string ACH_BRONZE_TRACTOR_ACE          				= "<ACHIEVEMENT_ID_BRONZE_TRACTOR_ACE>";
    public static string ACH_SILVER_TRACTOR_ACE          				= "<ACHIEVEMENT_ID_SILVER_TRACTOR_ACE>";
    public static string ACH_GOLD_TRACTOR_ACE            				= "<ACHIEVEMENT_ID_GOLD_TRACTOR_ACE>";
    /// <summary>
    /// IncrementFailedLevelAchievement advances all five crash tiers by one step per failed level,
    /// so the service counts each tier toward its own target.
    /// </summary>
    public static string ACH_25_TRACTORS_CRASHED         				= "<ACHIEVEMENT_ID_25_TRACTORS_CRASHED>";
    public static string ACH_50_TRACTORS_CRASHED         				= "<ACHIEVEMENT_ID_50_TRACTORS_CRASHED>";
    public static string ACH_100_TRACTORS_CRASHED        				= "<ACHIEVEMENT_ID_100_TRACTORS_CRASHED>";
    public static string ACH_250_TRACTORS_CRASHED        				= "<ACHIEVEMENT_ID_250_TRACTORS_CRASHED>";
    public static string ACH_500_TRACTORS_CRASHED        				= "<ACHIEVEMENT_ID_500_TRACTORS_CRASHED>";
    
    /// <summary>
    /// Start and Update are empty, so attaching this component to an object has no effect.
    /// </summary>
    void Start() 
    {
        
    }
    
    void Update() 
    {
	
    }

}

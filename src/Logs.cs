/*
 * Holds the PlayerPrefs key names for tracked events and the platform achievement IDs. Its helpers
 * update a saved value, write prefs to disk, then rerun the achievement check.
 */
using UnityEngine;

public class Logs {

    public const string isRateUs = "isRateUs";
    public const string isFaceBookShare = "isFaceBookShare";
    public const string tide_Up = "TideUp";

    public const string best_Gardener = "BestGardener";
    public const string best_technician = "BestTechnician";
    public const string best_Cleaner = "BestCleaner";
    public const string best_collector = "BestCollector";
    public const string best_Detective = "BestDetective";
    /// <summary>
    /// Also used as a suffix: per-level play counts are stored under the level number followed by
    /// this text.
    /// </summary>
    public const string gameCount = "GameCount";
 
   /// <summary>
   /// Must list one ID per AchievementManager.achievementCriteria entry, in the same order.
   /// </summary>
   public static string[] AchievementKeys = new string[] { "ACHIEVEMENT_ID_1", "ACHIEVEMENT_ID_2", "ACHIEVEMENT_ID_3", "ACHIEVEMENT_ID_4", "ACHIEVEMENT_ID_5", "ACHIEVEMENT_ID_6", "ACHIEVEMENT_ID_7", "ACHIEVEMENT_ID_8", "ACHIEVEMENT_ID_9", "ACHIEVEMENT_ID_10" };

    public static string[] feedPictureLink = new string[] { "https://s-media-cache-ak0.pinimg.com/originals/5c/70/d8/5c70d8602c27aeb4b52a8412e5a41fdc.jpg", "https://s-media-cache-ak0.pinimg.com/originals/54/2f/9c/542f9cbfced6c8a332819869a264ad56.jpg", "https://s-media-cache-ak0.pinimg.com/originals/bb/63/1a/bb631a004cf130ad9a9828e8fe670844.jpg", "https://s-media-cache-ak0.pinimg.com/originals/aa/f6/6a/aaf66a49fcd34254bafdac58519d5e9c.jpg", "https://s-media-cache-ak0.pinimg.com/originals/85/ea/ab/85eaab9c64a60e21d55bfbb5cf922be3.jpg", "https://s-media-cache-ak0.pinimg.com/originals/90/ce/de/90cede5a4a9223923fbb8c36947042ef.jpg", "https://s-media-cache-ak0.pinimg.com/originals/b4/49/33/b449331956c61619999224d431f9d637.jpg", "https://s-media-cache-ak0.pinimg.com/originals/75/0c/d3/750cd31113b61a9ca526174c21212a1a.jpg", "https://s-media-cache-ak0.pinimg.com/originals/ba/3b/1f/ba3b1f0e336c4d12f8546586b5d6f5ce.jpg", "https://s-media-cache-ak0.pinimg.com/originals/40/f1/44/40f1449a7b314863e5eeec4eea5943d4.jpg" };



    /// <summary>
    /// Adds one to the counter; an unset key starts from 0, so the first call stores 1.
    /// </summary>
    public static void LogIncrement(string eventName)
    {
        PlayerPrefs.SetInt(eventName, PlayerPrefs.GetInt(eventName) + 1);
		PlayerPrefs.Save();
        AchievementManager.UnlockAchievement();
    }

    /// <summary>
    /// Marks a one-time event; repeated calls keep the value at 1.
    /// </summary>
    public static void LogSetDone(string eventName)
    {
		PlayerPrefs.SetInt(eventName,1);
		PlayerPrefs.Save();
        AchievementManager.UnlockAchievement();
    }

    /// <summary>
    /// For level 2 and Logs.gameCount the key is "2GameCount", the form AchievementManager's
    /// play-count criteria read.
    /// </summary>
    public static void LevelPlaying(string eventName,int level)
    {
        PlayerPrefs.SetInt(level+eventName, PlayerPrefs.GetInt(level+eventName) + 1);
		PlayerPrefs.Save();
		AchievementManager.UnlockAchievement();
    }
}

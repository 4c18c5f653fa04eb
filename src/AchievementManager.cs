/*
 * Defines the fixed list of achievements and checks each one still locked against saved
 * PlayerPrefs counters whenever Logs records an event. Index i in the list ties to the flag key
 * "Achievement"+i and to Logs.AchievementKeys[i], so both arrays must keep the same length and
 * order. A newly met achievement sets its flag, raises a running total, shows the popup and
 * reports full progress to the Social API; ones already flagged are reported again on every pass.
 */
using UnityEngine;

public class AchievementManager {


    /// <summary>
    /// The last two entries read per-level counters "1GameCount" to "7GameCount", the keys that
    /// Logs.LevelPlaying writes.
    /// </summary>
    public static AchievementCriteria[] achievementCriteria = new AchievementCriteria[]
	{

        new AchievementCriteria(0,
		                         new AchievementData[]{new AchievementData(Logs.isRateUs,1)}),
        new AchievementCriteria(0,
		                         new AchievementData[]{new AchievementData(Logs.isFaceBookShare,1)}),
        new AchievementCriteria(0,
         	                         new AchievementData[]{new AchievementData(Logs.tide_Up,1)}),
        new AchievementCriteria(0,
            	                     new AchievementData[]{new AchievementData(Logs.best_Gardener,2)}),
        new AchievementCriteria(0,
            	                     new AchievementData[]{new AchievementData(Logs.best_technician,3)}),


        new AchievementCriteria(0,
             	                     new AchievementData[]{new AchievementData(Logs.best_Cleaner, 2) }),
        new AchievementCriteria(0,
             	                     new AchievementData[]{new AchievementData(Logs.best_collector,3)}),
        new AchievementCriteria(0,
                                     new AchievementData[]{new AchievementData(Logs.best_Detective,1)}),

        new AchievementCriteria(0,GetAchievementGamePlayOnce()),
        new AchievementCriteria(0,GetAchievementGamePlay_5_Times()),
	};

	public static void UnlockAchievement()
	{
		for(int i=0;i<achievementCriteria.Length;i++)
		{
			// A missing flag reads as 0, so achievements never earned are tested here.
			if(PlayerPrefs.GetInt("Achievement"+i) == 0)
			{
				if(achievementCriteria[i].IsUnlocked())
				{
					PlayerPrefs.SetInt("Achievement"+i,1);
					PlayerPrefs.SetInt("AchievementCount",PlayerPrefs.GetInt("AchievementCount")+1);
					Debug.Log("comming");
					// Relies on an Achivement object having run Start, since this uses its static
					// renderer and audio source.
					Achivement.ActivateImage();
                    	   Social.ReportProgress(Logs.AchievementKeys[i], 100, (bool success) => {
                        Debug.Log("Success " + success);
                    });
				}
			}else
			{
                Social.ReportProgress(Logs.AchievementKeys[i], 100, (bool success) => {
                    Debug.Log("Success " + success);
                });
			}
		}

	}


	public static AchievementData[] GetAchievementGamePlayOnce()
	{

		AchievementData[] myData = new AchievementData[7];

		for(int i=0;i<7;i++)
		{
			// For i = 0 the key is 1 + "GameCount" = "1GameCount", which needs one play of level
			// 1.
			myData[i] = new AchievementData((i+1)+Logs.gameCount,1);
		}

		return myData;
	}

	
	
	public static AchievementData[] GetAchievementGamePlay_5_Times()
	{
		
		AchievementData[] myData = new AchievementData[7];

		for(int i=0;i<7;i++)
		{
			// The same seven level keys as above, but each must reach 5.
			myData[i] = new AchievementData((i+1)+Logs.gameCount,5);
		}
		
		return myData;

	}

	public static AchievementData[] GetAchievementGamePlayOnce_10_Times()
	{
		
		AchievementData[] myData = new AchievementData[10];
		
		for(int i=0;i<10;i++)
		{
			myData[i] = new AchievementData((i+3)+Logs.gameCount,10);
		}
		
		return myData;
	}
}

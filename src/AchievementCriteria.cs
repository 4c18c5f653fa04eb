/*
 * Holds one achievement's reward count and the saved counters it needs, and tests them against
 * PlayerPrefs.
 */
using UnityEngine;

public class AchievementCriteria {

    public AchievementData[] myAchievementData;
    public int rewardCount;

    public AchievementCriteria(int _rewardCount, AchievementData[] _myAchievementData)
    {
        myAchievementData = _myAchievementData;
		rewardCount = _rewardCount;
		
    }

    /// <summary>
    /// An empty data array yields true, and unset keys read as 0.
    /// </summary>
    public bool IsUnlocked()
	{
		for(int i=0;i<myAchievementData.Length;i++)
		{
			if(PlayerPrefs.GetInt(myAchievementData[i].eventName)<myAchievementData[i].eventCount)
				return false;
		}

		return true;
	}
}

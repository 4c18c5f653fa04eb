/*
 * Pairs a PlayerPrefs key with the count it must reach.
 */
using UnityEngine;

public class AchievementData {

	public string eventName;
	public int eventCount ;
	public AchievementData(string _eventName, int _eventCount)
	{
		eventName = _eventName;
		eventCount = _eventCount; 

	}
}

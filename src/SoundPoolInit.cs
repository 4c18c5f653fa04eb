using UnityEngine;

namespace SPack
{
	/// <summary>
	/// Holds the activity of the Android sound pool that Utility.SoundPool and WrongClick play through.
	/// </summary>
	public class SoundPoolInit : MonoBehaviour {

		public static AndroidJavaObject activity;

		void Awake () {
			activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
		}
	}
}

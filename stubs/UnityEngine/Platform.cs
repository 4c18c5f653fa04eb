// Stand-in for Unity's Android bridge and its Social API. The Java side of the game's plug-ins is not
// here: each call is printed and kept in Host.androidCalls. Social runs on a plain local platform until
// another is made active.
using System;
using System.Linq;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		internal readonly string className;

		public AndroidJavaObject(string className) { this.className = className; }

		public void Call(string methodName, params object[] args)
		{
			string call = className + "." + methodName + "(" + string.Join(", ", (args ?? new object[] { null }).Select(a => a ?? "null")) + ")";
			Console.WriteLine(call);
			Host.androidCalls.Add(call);
		}

		public ReturnType Call<ReturnType>(string methodName, params object[] args)
		{
			Call(methodName, args);
			return default(ReturnType);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }

		public FieldType GetStatic<FieldType>(string fieldName)
		{
			return typeof(FieldType) == typeof(AndroidJavaObject) ? (FieldType)(object)new AndroidJavaObject(className + "." + fieldName) : default(FieldType);
		}
	}

	public static class Social
	{
		static ISocialPlatform active;

		public static ISocialPlatform Active { get { return active ?? (active = new Local()); } set { active = value; } }
		public static ILocalUser localUser { get { return Active.localUser; } }

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback) { Active.ReportProgress(achievementID, progress, callback); }
		public static void ShowAchievementsUI() { Active.ShowAchievementsUI(); }

		class Local : ISocialPlatform, ILocalUser
		{
			public ILocalUser localUser { get { return this; } }
			public bool authenticated { get; private set; }

			public void Authenticate(Action<bool> callback) { authenticated = true; callback(true); }
			public void ReportProgress(string achievementID, double progress, Action<bool> callback) { callback(authenticated); }
			public void ShowAchievementsUI() { Console.WriteLine("Social: achievements UI"); }
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		bool authenticated { get; }
		void Authenticate(Action<bool> callback);
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportProgress(string achievementID, double progress, Action<bool> callback);
		void ShowAchievementsUI();
	}
}

namespace UnityEngine.UI
{
	// Unity's UI namespace: the scripts name it and take nothing from it.
	internal class Namespace { }
}

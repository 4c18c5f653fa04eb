// Stand-in for the Google Play Games sign-in service, which is not rebuilt: its local user signs in at
// once unless the host has set refuseSignIn; achievements' progress is kept in memory and printed.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		public static bool refuseSignIn;
		public static PlayGamesPlatform Instance { get; } = new PlayGamesPlatform();

		public readonly Dictionary<string, double> progress = new Dictionary<string, double>();

		public ILocalUser localUser { get { return this; } }
		public bool authenticated { get; private set; }

		public static PlayGamesPlatform Activate()
		{
			Social.Active = Instance;
			return Instance;
		}

		public void Authenticate(Action<bool> callback)
		{
			authenticated = !refuseSignIn;
			Console.WriteLine("Play Games: sign-in " + (authenticated ? "done" : "refused"));
			callback(authenticated);
		}

		public void SignOut()
		{
			authenticated = false;
			Console.WriteLine("Play Games: signed out");
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			this.progress[achievementID] = progress;
			callback(true);
		}

		public void ShowAchievementsUI()
		{
			Console.WriteLine("Play Games: achievements UI, progress reported: " + (progress.Count == 0 ? "none" : string.Join(", ", progress)));
		}
	}
}

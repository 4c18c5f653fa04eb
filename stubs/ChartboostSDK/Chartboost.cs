// Stand-in for the Chartboost ad service, which is not rebuilt: it keeps which interstitials are cached
// in memory and prints what it was asked. Caching makes one interstitial ready at that location; showing
// uses it up.
using System;
using System.Collections.Generic;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation MainMenu = new CBLocation("Main Menu");
		public static readonly CBLocation GameLoopEnd = new CBLocation("Game Loop End");

		readonly string name;

		CBLocation(string name) { this.name = name; }

		public override string ToString() { return name; }
	}

	public static class Chartboost
	{
		static readonly HashSet<CBLocation> cached = new HashSet<CBLocation>();

		public static bool hasInterstitial(CBLocation location) { return cached.Contains(location); }

		public static void cacheInterstitial(CBLocation location)
		{
			cached.Add(location);
			Console.WriteLine("Chartboost: interstitial cached at " + location);
		}

		public static void showInterstitial(CBLocation location)
		{
			Console.WriteLine(cached.Remove(location) ? "Chartboost: interstitial shown at " + location : "Chartboost: no interstitial at " + location);
		}
	}
}

// Stands in for the AdColony SDK: Ads.Configure, Ads.RequestInterstitialAd (the ad comes back at
// once through OnRequestInterstitial) and Ads.ShowAd, which writes a line to standard output.
using System;
using System.Collections.Generic;

namespace AdColony
{
	public class AppOptions { }

	public class AdOptions { }

	public class InterstitialAd
	{
		public string ZoneId;
	}

	public static class Ads
	{
		public static event Action<InterstitialAd> OnRequestInterstitial;

		static List<string> zones = new List<string>();

		public static void Configure(string appId, AppOptions options, string[] zoneIds)
		{
			zones = new List<string>(zoneIds);
		}

		public static void RequestInterstitialAd(string zoneId, AdOptions options)
		{
			if (zones.Contains(zoneId) && OnRequestInterstitial != null) OnRequestInterstitial(new InterstitialAd { ZoneId = zoneId });
		}

		public static void ShowAd(InterstitialAd ad)
		{
			Console.WriteLine("ad: AdColony interstitial");
		}
	}
}

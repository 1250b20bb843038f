// Stands in for Unity Ads (UnityEngine.Advertisements): an ad is always ready, and Show writes a
// line to standard output.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool IsReady()
		{
			return true;
		}

		public static void Show()
		{
			Console.WriteLine("ad: UnityAds video");
		}
	}
}

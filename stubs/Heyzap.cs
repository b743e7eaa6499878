// Stand-in for the Heyzap ad SDK, which can't be had here: it shows no ad, it says in one line
// what the SDK was asked to show.
using System;

namespace Heyzap
{
	public static class HeyzapAds
	{
		internal static bool started;

		public static void start(string publisherId, int options)
		{
			started = true;
		}
	}

	public static class HZInterstitialAd
	{
		public static bool isAvailable(string tag = null)
		{
			return HeyzapAds.started;
		}

		public static void show(string tag = null)
		{
			Console.WriteLine("ad: interstitial shown");
		}
	}

	public class HZBannerShowOptions
	{
		public string Position;
	}

	public static class HZBannerAd
	{
		public static void ShowWithOptions(HZBannerShowOptions options)
		{
			Console.WriteLine("ad: banner shown at " + options.Position);
		}
	}
}

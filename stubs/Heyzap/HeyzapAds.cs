// Stand-in for the Heyzap ads SDK: each fetch makes one ad available, and showing it prints and uses it up.
using UnityEngine;

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;

		public static void start (string publisherId, int options) { }
	}

	// Each kind of ad keeps its own availability.
	public class HZAd<T>
	{
		static bool available;

		public static void fetch () { available = true; }
		public static bool isAvailable () { return available; }

		public static void show ()
		{
			if (available) Debug.Log("Heyzap: showed " + typeof(T).Name);
			available = false;
		}
	}

	public class HZVideoAd : HZAd<HZVideoAd> { }

	public class HZInterstitialAd : HZAd<HZInterstitialAd> { }
}

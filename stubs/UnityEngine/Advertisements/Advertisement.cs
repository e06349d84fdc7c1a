// Stand-in for Unity Ads: a plain ad service that is ready once initialised and prints each ad it shows.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static bool initialized;

		public static void Initialize (string gameId) { initialized = true; }

		public static bool IsReady () { return initialized; }

		public static void Show () { Debug.Log("Unity Ads: showed an ad"); }
	}
}

using UnityEngine;
using Heyzap;

/// <summary>
/// Shows Heyzap interstitials from any scene; the one instance is made on first use and needs no setup.
/// </summary>
public class AdsManager
{
	static AdsManager instance;

	public static AdsManager Instance
	{
		get
		{
			if (instance == null) instance = new AdsManager();
			return instance;
		}
	}

	/// <summary>
	/// Shows an interstitial when one is ready; otherwise fetches one for the next call.
	/// </summary>
	public void ShowInterstitial ()
	{
		if (HZInterstitialAd.isAvailable())
		{
			HZInterstitialAd.show();
		}
		else
		{
			HZInterstitialAd.fetch();
		}
	}
}

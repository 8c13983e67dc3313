/*
 * Stand-in for the Google Mobile Ads plug-in's interstitial ad: no ad server, a request loads at once,
 * and a shown ad is reported as a log line.
 */
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd (string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd (AdRequest request)
		{
			loaded = true;
		}

		public bool IsLoaded ()
		{
			return loaded;
		}

		public void Show ()
		{
			if (!loaded)
				return;
			loaded = false;
			Debug.Log ("ad shown: interstitial " + adUnitId);
		}
	}
}

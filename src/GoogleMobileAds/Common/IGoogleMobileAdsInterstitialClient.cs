/*
 * Declares what a platform interstitial client must provide: creating the ad for a unit id,
 * loading a request, reporting readiness, showing and destroying.
 */
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Common
{
	// Client for a GMA interstitial ad.
	interface IGoogleMobileAdsInterstitialClient
	{
		void CreateInterstitialAd(string adUnitId);

		void LoadAd(AdRequest request);

		bool IsLoaded();

		void ShowInterstitial();

		void DestroyInterstitial();
	}
}

// Stand-in for the Google Mobile Ads plug-in's native client: no ad network here, so it prints what it is
// asked. A loaded interstitial is ready until it is shown.
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	class ClienteAnuncios : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
	{
		string unidad;
		bool cargado;

		public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			unidad = adUnitId;
			Console.WriteLine("ads: banner " + unidad + " " + adSize + " created at " + position);
		}

		void IGoogleMobileAdsBannerClient.LoadAd(AdRequest request) { Console.WriteLine("ads: banner " + unidad + " loaded"); }
		public void ShowBannerView() { Console.WriteLine("ads: banner " + unidad + " shown"); }
		public void HideBannerView() { Console.WriteLine("ads: banner " + unidad + " hidden"); }
		public void DestroyBannerView() { Console.WriteLine("ads: banner " + unidad + " destroyed"); }

		public void CreateInterstitialAd(string adUnitId) { unidad = adUnitId; }

		void IGoogleMobileAdsInterstitialClient.LoadAd(AdRequest request)
		{
			cargado = true;
			Console.WriteLine("ads: interstitial " + unidad + " loaded");
		}

		public bool IsLoaded() { return cargado; }

		public void ShowInterstitial()
		{
			cargado = false;
			Console.WriteLine("ads: interstitial " + unidad + " shown");
		}

		public void DestroyInterstitial() { Console.WriteLine("ads: interstitial " + unidad + " destroyed"); }
	}
}

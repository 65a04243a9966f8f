// Stand-in for the Google Mobile Ads plug-in's ad classes: both ads go through the stand-in client below,
// with only the members that the game's scripts call.
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize("SmartBanner");

		string nombre;

		AdSize(string nombre) { this.nombre = nombre; }
		public override string ToString() { return nombre; }
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class BannerView
	{
		IGoogleMobileAdsBannerClient cliente = new ClienteAnuncios();

		public BannerView(string adUnitId, AdSize adSize, AdPosition position) { cliente.CreateBannerView(adUnitId, adSize, position); }
		public void LoadAd(AdRequest request) { cliente.LoadAd(request); }
		public void Show() { cliente.ShowBannerView(); }
		public void Destroy() { cliente.DestroyBannerView(); }
	}

	public class InterstitialAd
	{
		IGoogleMobileAdsInterstitialClient cliente = new ClienteAnuncios();

		public InterstitialAd(string adUnitId) { cliente.CreateInterstitialAd(adUnitId); }
		public void LoadAd(AdRequest request) { cliente.LoadAd(request); }
		public bool IsLoaded() { return cliente.IsLoaded(); }
		public void Show() { cliente.ShowInterstitial(); }
		public void Destroy() { cliente.DestroyInterstitial(); }
	}
}

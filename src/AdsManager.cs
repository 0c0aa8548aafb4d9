using UnityEngine;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

/// <summary>
/// Shows the banner and the interstitial that GameManager asks for at each placement. Instance is
/// set in Awake, so GameManager.Start can use it.
/// </summary>
public class AdsManager : MonoBehaviour
{
    public static AdsManager Instance;
    public string BannerAdUnitId = "banner-ad-unit";
    public string InterstitialAdUnitId = "interstitial-ad-unit";
    public IBannerClient banner;
    public IInterstitialClient interstitial;

    void Awake()
    {
        Instance = this;
        banner = new StandInAdClient();
        interstitial = new StandInAdClient();
        interstitial.CreateInterstitialAd(InterstitialAdUnitId);
        interstitial.LoadAd(new AdRequest());
    }

    public void ShowBannerAtTop()
    {
        ShowBanner(AdPosition.Top);
    }

    public void ShowBannerAtTopLeft()
    {
        ShowBanner(AdPosition.TopLeft);
    }

    void ShowBanner(AdPosition position)
    {
        banner.CreateBannerView(BannerAdUnitId, AdSize.Banner, position);
        banner.LoadAd(new AdRequest());
        banner.ShowBannerView();
    }

    public void HideBanner()
    {
        banner.HideBannerView();
    }

    /// <summary>
    /// Shows the interstitial if one is loaded, then loads the next.
    /// </summary>
    public void ShowInterstitial()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.ShowInterstitial();
            interstitial.LoadAd(new AdRequest());
        }
    }

    public void CompleteAd_Unity_Admob_Applovin_StartAppIntertitial()
    {
        ShowInterstitial();
    }

    public void FailAd_Heyzapp_Admob_Unity_Applovin_Startapp()
    {
        ShowInterstitial();
    }

    public void PauseAd_Unity_Heyzapp_admob_applovin_Startapp()
    {
        ShowInterstitial();
    }
}

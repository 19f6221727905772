// Stand-in for the AppAdvisory ad manager and the Google Mobile Ads types it takes: banners and
// interstitials are logged, nothing is shown. The manager outlives scene loads; an interstitial once
// shown is used up and the next one is loaded InterstitialLoadTime seconds later.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Bottom is the only position here; the Google Mobile Ads plugin's AdPosition also has Top and
    /// the corner positions.
    /// </summary>
    public enum AdPosition { Bottom }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }
}

namespace AppAdvisory.Ads
{
    using GoogleMobileAds.Api;

    public enum BannerNetwork { Admob }
    public enum InterstitialNetwork { Admob, Chartboost }
    public enum VideoNetwork { NULL }

    [Serializable]
    public class ADIDS
    {
        public string AdmobBannerIdIOS, AdmobInterstitialIdIOS;
        public string AdmobBannerIdANDROID, AdmobInterstitialIdANDROID, AdmobRewardedVideoIdANDROID;
        public string AdmobBannerIdAMAZON, AdmobInterstitialIdAMAZON, AdmobRewardedVideoIdAMAZON;
        public string ChartboostAppIdIOS, ChartboostAppSignatureIOS;
        public string ChartboostAppIdAndroid, ChartboostAppSignatureAndroid;
        public string ChartboostAppIdAmazon, ChartboostAppSignatureAmazon;
        public bool RandomizeNetworks;
        public bool LoadNextSceneWhenAdLoaded;
    }

    public class AdsManager : MonoBehaviour
    {
        public AdPosition AdmobBannerPosition = AdPosition.Bottom;
        public AdSize AdmobBannerSize = AdSize.SmartBanner;
        public ADIDS adIds;
        public BannerNetwork bannerNetwork = BannerNetwork.Admob;
        public List<InterstitialNetwork> interstitialNetworks = new List<InterstitialNetwork>();
        public List<VideoNetwork> videoNetworks = new List<VideoNetwork>();
        public bool randomize;

        public const float InterstitialLoadTime = 120;
        public bool isStarted;
        public bool isBannerShown;
        float interstitialLoadedAt;

        public void DOAwake() { DontDestroyOnLoad(gameObject); }
        public void DOStart() { isStarted = true; }

        public void ShowBanner() { isBannerShown = true; Debug.Log("AdsManager: banner shown"); }
        public void DestroyBanner() { isBannerShown = false; Debug.Log("AdsManager: banner destroyed"); }

        public bool IsReadyInterstitial() { return isStarted && Time.time >= interstitialLoadedAt; }
        public void ShowInterstitial() { interstitialLoadedAt = Time.time + InterstitialLoadTime; Debug.Log("AdsManager: interstitial shown"); }
    }
}

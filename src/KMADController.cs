#define _UNITYADS
using System;
using UnityEngine;
using System.Collections.Generic;

#if _UNITYADS
using UnityEngine.Advertisements;
#endif

using AppAdvisory.Ads;
using UnityEngine.Analytics;

/// <summary>
/// Manage the AD,
/// include unity-ad, admob, chartboost
/// </summary>
public class KMADController : MonoBehaviour
{
    const float TIME_FOR_AD_BANNER = 15.0f;

    //------------------------------------------------------
    #region KM-MOBILE-AD
    public const string PKEY_LAST_BTN_SHOW_VIDEO_AT = "LAST_BTN_SHOW_VIDEO_AT";
    public const string PKEY_BTN_SHOW_VIDEO_TIMES = "BTN_SHOW_VIDEO_TIMES";
    public const string PKEY_IS_AD_REMOVED = "KM_IsADRemoveAd";

    // Indicates the interval time for SHOW AD, Unit is second.
    // 当前设置未 5 分钟.
    public const int VIDEO_AD_INTERVAL_SEC = 5 * 60;
    #endregion

    float adBannerTimeCount = 0.0f;

    //-------------- KM-MOBILE-AD -------------------------------
    float mLastBtnShowVideoAt = 0.0f;

    //-------------------------------------
    // Initial State of ADBanner state is hide, and "isReady" is false.
    bool hasDisplayedADBanner = false;

    bool hasCachedMoreApps = false;
    bool hasCachedVideos = false;

    //--------------- Singleton --------------------------
    //instance
    static KMADController instance;

	// AD Manager
	public AdsManager adsManager = null;

    ADIDS thisADIDS = null;
    BannerNetwork bannerNetwork = BannerNetwork.Admob;
    List<InterstitialNetwork> interstitialNetworks = new List<InterstitialNetwork>(
        new InterstitialNetwork[]{   
            InterstitialNetwork.Admob,
            InterstitialNetwork.Chartboost,
            InterstitialNetwork.Admob,
            InterstitialNetwork.Admob,
            InterstitialNetwork.Admob
        }
    );
    List<VideoNetwork> videoNetworks = new List<VideoNetwork>(
        new VideoNetwork[] { 
            VideoNetwork.NULL,
        }
    );
	
    //
    public static KMADController Instance
    {
        get
        {
            if (instance == null)
            {
                instance = (KMADController)FindObjectOfType(typeof(KMADController));
            }

            if (!instance)
            {
                Debug.LogError("KMADController could not find himself!");
            }
			
            return instance;
        }
    }

	//
	void Awake()
	{
        //-- init ADIDS
        thisADIDS               = new ADIDS();

        // 广告ID
        thisADIDS.AdmobBannerIdIOS              = "YOUR_ADMOB_BANNER_ID_IOS";
        thisADIDS.AdmobInterstitialIdIOS        = "YOUR_ADMOB_INTERSTITIAL_ID_IOS";
        thisADIDS.AdmobBannerIdANDROID          = "YOUR_ADMOB_BANNER_ID_ANDROID";
        thisADIDS.AdmobInterstitialIdANDROID    = "YOUR_ADMOB_INTERSTITIAL_ID_ANDROID";
        
        thisADIDS.ChartboostAppIdIOS            = "YOUR_CHARTBOOST_APP_ID_IOS";
        thisADIDS.ChartboostAppSignatureIOS     = "YOUR_CHARTBOOST_APP_SIGNATURE_IOS";
        thisADIDS.ChartboostAppIdAndroid        = "YOUR_CHARTBOOST_APP_ID_ANDROID";
        thisADIDS.ChartboostAppSignatureAndroid = "YOUR_CHARTBOOST_APP_SIGNATURE_ANDROID";

        thisADIDS.AdmobRewardedVideoIdANDROID = String.Empty;
        thisADIDS.AdmobBannerIdAMAZON = String.Empty;
        thisADIDS.AdmobInterstitialIdAMAZON = String.Empty;
        thisADIDS.AdmobRewardedVideoIdAMAZON = String.Empty;
        thisADIDS.ChartboostAppIdAmazon = String.Empty;
        thisADIDS.ChartboostAppSignatureAmazon = String.Empty;

        thisADIDS.RandomizeNetworks         = true;
        thisADIDS.LoadNextSceneWhenAdLoaded = false;
        
        CreateAdsManager();

        // initialize the Unity AD.
        if (Advertisement.isSupported)
        {
            Advertisement.allowPrecache = true;
            Advertisement.Initialize(KMGlobalVar.UNITY_AD_ID);
        }
        else
        {
            Debug.Log("Platform not supported UnityAD.");
        }
    }

    private void CreateAdsManager()
    {
        adsManager = FindObjectOfType<AdsManager>();
        if (adsManager == null)
        {
            var go = new GameObject();
            go.SetActive(false);
            adsManager = go.AddComponent<AdsManager>();
            adsManager.enabled = false;
            go.name  = "_AdsManager";
            
            //-------------------------------------------------
            adsManager.adIds            = thisADIDS;
            adsManager.randomize        = thisADIDS.RandomizeNetworks;
            adsManager.bannerNetwork    = this.bannerNetwork;
            adsManager.interstitialNetworks = this.interstitialNetworks;
            adsManager.videoNetworks        = this.videoNetworks;
            
            adsManager.AdmobBannerSize      = GoogleMobileAds.Api.AdSize.SmartBanner;
            adsManager.AdmobBannerPosition  = GoogleMobileAds.Api.AdPosition.Bottom;
            
            adsManager.enabled = true;
            go.SetActive(true);
            
            adsManager.DOAwake();
            adsManager.DOStart();
        }
    }

    // 不继承 BasicModule
    // BasicModule 为了兼容进 ModuleManager, 这里自写接口.
    public void ShowAD()
    {
        ShowFullScreen();
        return;
    }

    //--------------------------------------------------------
    //---------------------------
    //-- AD Banner API
    //---------------------------
    //-- 公共广告接口
    public void ShowADBanner()
    {
        if (!CanShowAD())
        {
            return;
        }
        
        if (this.adsManager == null)
        {
            CreateAdsManager();
        }

        if (!this.hasDisplayedADBanner)
        {
            this.adsManager.ShowBanner();
            this.hasDisplayedADBanner = true;
        }
	}

    //-- hide add banner
    public void HideADBanner()
    {
        if (adsManager == null)
        {
            return;
        }

        this.hasDisplayedADBanner = false;
        adsManager.DestroyBanner();
    }


    //
    //---------------------------
    //--- full screen api
    //---------------------------
    /// <summary>
    /// Shows the finish game screen.
    /// </summary>		
    public void ShowFullScreen()
    {
        if (!CanShowAD())
        {
            return;
        }

        if (this.adsManager == null)
        {
            CreateAdsManager();
        }

        if (this.adsManager.IsReadyInterstitial())
        {
            adsManager.ShowInterstitial();
        }
        else
        {
            this.ShowADBanner();
        }
    }
    
    //--- tools function
	bool CanShowAD()
	{
		bool can_show_ad = true;
        
        if(IsADRemoved())
        {
            can_show_ad = false;
        }

		// this is a free version game
		if (KMGlobalVar.isFreeVersion == false)
		{
            can_show_ad = false;
		}

        return can_show_ad;
	}

    //--- remove AD
    public void RemoveAD()
    {
        PlayerPrefs.SetInt(PKEY_IS_AD_REMOVED, 1);
    }

    public bool IsADRemoved()
    {
        if (PlayerPrefs.GetInt(PKEY_IS_AD_REMOVED, 0) == 1)
        {
            return true;
        }
        return false;
    }

    #region KM-MOBILE-AD

    public void ShowVideoADWithCallback(System.Action<ShowResult> callback)
    {
		ShowUnityADWithCallback (callback);
    }

    /// <summary>
    /// returns the show video ad colddwon time
    /// </summary>
    /// <returns></returns>
    public int VideoAdColdDownSeconds()
    {
        // second.
        int ret = 0;

        DateTime curDT = DateTime.Now;

        string lastShowADAtString = PlayerPrefs.GetString(PKEY_LAST_BTN_SHOW_VIDEO_AT);

        if (String.IsNullOrEmpty(lastShowADAtString))
        {
            lastShowADAtString = DateTime.Now.ToString();
        }

        TimeSpan diffSp = curDT - Convert.ToDateTime(lastShowADAtString);

        int diffSecs= (int)diffSp.TotalSeconds;
        if (diffSecs > VIDEO_AD_INTERVAL_SEC)
        {
            ResetShowVideoTime();
            return 0;
        }
        else
        {
            ret = VIDEO_AD_INTERVAL_SEC - diffSecs;
        }

        int showVideoTimesBefore = PlayerPrefs.GetInt(PKEY_BTN_SHOW_VIDEO_TIMES);

        if (showVideoTimesBefore < 5)
        {
            ret = 0;
        }

        return ret;
    }

    public void SaveShowVideoTimes()
    {
        int showVideoTimesBefore = PlayerPrefs.GetInt(PKEY_BTN_SHOW_VIDEO_TIMES);
        showVideoTimesBefore++;
        PlayerPrefs.SetInt(PKEY_BTN_SHOW_VIDEO_TIMES, showVideoTimesBefore);
        PlayerPrefs.SetString(PKEY_LAST_BTN_SHOW_VIDEO_AT, DateTime.Now.ToString());
    }

    public void ResetShowVideoTime()
    {
        PlayerPrefs.SetInt(PKEY_BTN_SHOW_VIDEO_TIMES, 0);
    }

    public bool isUnityADReady()
    {
        #if _UNITYADS
        if (UnityEngine.Advertisements.Advertisement.IsReady())
        {
            return true;
        }
        #endif

        return false;
    }

    /// <summary>
    /// Shows the video AD
    /// show unity ad
    /// called by the BtnShowVideoAD-Button on LobbyScene
    /// </summary>
    public void ShowUnityAD()
    {
        #if _UNITYADS
        if (Advertisement.IsReady())
        {
            Debug.Log("Show Unity AD.  --- Show.");

            var options = new ShowOptions();

            // setup the callback
            options.resultCallback = this.HandleShowVideoResult; // AdResult.Finished -> Reward
            
            // show video ad
            Advertisement.Show("video", options);

            mLastBtnShowVideoAt = Time.time;
            
            // save show video ad status
            SaveShowVideoTimes();
        }
        #endif
    }

    public void ShowUnityADWithCallback(System.Action<ShowResult> callbakc_func)
    {
		#if _UNITYADS
        if (Advertisement.IsReady())
        {
            Debug.Log("Show Unity AD.  --- Show.");

            var options = new ShowOptions();

            // setup the callback
            options.resultCallback = callbakc_func; // AdResult.Finished -> Reward
            
            // show video ad
            Advertisement.Show("video", options);

            mLastBtnShowVideoAt = Time.time;
            
            // save show video ad status
            SaveShowVideoTimes();
        }
        else
        {
            Debug.Log("---- Unity AD is Not Ready.");
        }
        #endif
    }

    /// <summary>
    /// Callback for Video-AD result
    /// </summary>
    /// <param name="result"></param>
    void HandleShowVideoResult(ShowResult result)
    {
        Debug.Log("========================= Video Show Finished!!!!!!!!!!!!!!");
       
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("Video completed. User rewarded  credits.");
                break;
            case ShowResult.Skipped:
                Debug.LogWarning("Video was skipped.");
                break;
            case ShowResult.Failed:
                Debug.LogError("Video failed to show.");
                break;
        }
    }
    #endregion
    public void ShowMoreGames()
    {
        Debug.Log("Show More Games..");
        Application.OpenURL(KMGlobalVar.more108kmGamesUrl);
    }
    
	//
	public void Update()
	{
        if (adsManager == null){
            return ;
        }
        
        if (hasDisplayedADBanner)
        {
            adBannerTimeCount += Time.deltaTime;
            if (adBannerTimeCount >= TIME_FOR_AD_BANNER)
            {
                HideADBanner();
                adBannerTimeCount = 0.0f;
                hasDisplayedADBanner = false;
            }
        }
	} // update
}

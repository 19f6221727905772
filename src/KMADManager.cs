/*
 * Rotates full-screen ads across Chartboost, AdMob, AppLovin, iAd and RevMob, with banners as a
 * fallback, all through static state shared by every caller. Init must run once first because it
 * starts the SDKs and creates the RevMob session that later calls use. InitAD rolls canShowAD
 * against adFullScreenRate and precaches the current network's interstitial; ShowAD then shows it,
 * or calls ShowADBanner when it isn't ready, and advances curADType along adSequence. Each banner
 * shown is recorded in showedADBanners, and Update hides them all once TIME_FOR_AD_BANNER seconds
 * have passed. Setting the REMOVE_PREFS_KEY preference to 1 stops InitAD, ShowAD and ShowADBanner.
 */
using UnityEngine;
using System;
using System.Linq;
using System.Collections.Generic;

public class KMADManager : MonoBehaviour {
	public const string REMOVE_PREFS_KEY = "isRemoveAd";

	/// <summary>
	/// Interstitial rotation order; curADIndex walks it cyclically and curADType holds the entry in
	/// use.
	/// </summary>
	public static KMADType[] 			adSequence = { 
											KMADType.Chartboost, KMADType.AdMob, KMADType.Chartboost, 
											KMADType.AdMob, KMADType.Chartboost 
										};

	/// <summary>
	/// Three banner slots that are never filled in here, so each holds the enum's default value
	/// until other code assigns it.
	/// </summary>
	public static KMADBannerType[]		bannerSequence = new KMADBannerType[3];

	public static string 	APPLOVIN_SDK_KEY = "YOUR_APPLOVIN_SDK_KEY";	    
	private static readonly Dictionary<string, string> 	REVMOB_APP_IDS = new Dictionary<string, string>{
												{"IOS", "YOUR_REVMOB_IOS_APP_ID"},
												{"Android", "YOUR_REVMOB_ANDROID_APP_ID"}
											};

	public static string  	CHARTBOOST_APP_ID = "YOUR_CHARTBOOST_IOS_APP_ID";
	public static string  	CHARTBOOST_APP_SIGN = "YOUR_CHARTBOOST_IOS_APP_SIGNATURE";
	public static string  	CHARTBOOST_APP_ID_Android = "YOUR_CHARTBOOST_ANDROID_APP_ID";
	public static string  	CHARTBOOST_APP_SIGN_Android = "YOUR_CHARTBOOST_ANDROID_APP_SIGNATURE";

	public static string 	ADMOB_PUBLISHER_ID 	= "YOUR_ADMOB_IOS_PUBLISHER_ID";
	public static string 	ADMOB_PUBLISHER_ID_Android = "YOUR_ADMOB_ANDROID_PUBLISHER_ID";
	public static string    ADMOB_TEST_DEVICE_ID = "YOUR_ADMOB_TEST_DEVICE_ID";

	/// <summary>
	/// Re-rolled on each InitAD call; ShowAD returns early while it is false.
	/// </summary>
	public static bool 		canShowAD =	     true;
	/// <summary>
	/// Percent chances in the range 0 to 100 compared by canShowByRate; GetRemoteAdRate can
	/// overwrite both with remote values.
	/// </summary>
	public static int 		adFullScreenRate = 100;
	public static int 		adBannerRate = 50;
	public static KMADType  curADType = 	KMADType.Chartboost;
	public static KMADBannerType  curADBannerType = 	KMADBannerType.AdMobBanner;
	public static int 		curADIndex =  0;
	public static int 		curADBannerIndex = 0;
	public static float		TIME_FOR_AD_BANNER = 15f;

	public static string[] 	iAD_LANGUAGES = {"English", "French", "German", "Italian", "Spanish", "Japanese"};
	
	public static bool		isCurADLoaded = false;
	/// <summary>
	/// Evaluated once, when the class is first initialised, from the screen size at that moment.
	/// </summary>
	public static bool		isPad = ( (Screen.width >= 1024) || (Screen.height >= 1024) );

	public static List<KMADBannerType> showedADBanners = new List<KMADBannerType>();
	public static bool 		hasDisplayedADBanner = false;
	/// <summary>
	/// Seconds since banners were marked displayed; Update compares it with TIME_FOR_AD_BANNER.
	/// </summary>
	public static float		adBannerTimeCount = 0;


	private static RevMob 		    revmob;
	private static RevMobBanner 	revmobBanner;
	private static RevMobLink 		revmobLink;


	/// <summary>
	/// Makes Init idempotent per component instance.
	/// </summary>
	private bool 		isInit = false;
	protected bool 		isGetParam = false;
	/// <summary>
	/// requestCount bounds how many times GetRemoteAdRate may poll before it gives up.
	/// </summary>
	protected float   	requestRate = 5f;
	protected int 		requestCount = 10;

	public void Init () {
		if (isInit) {
			return;
		}

		Debug.Log("============================== KMAdManger Awake =============================");
		
		if (KMGlobalVar.isMobile) { 
			//Init Chartboost
			Chartboost.init(CHARTBOOST_APP_ID_Android, CHARTBOOST_APP_SIGN_Android, CHARTBOOST_APP_ID, CHARTBOOST_APP_SIGN, true); 

			Debug.Log("============================== Init Chartboost and AdMob =============================");

			//Init Admob
			AdMob.init(ADMOB_PUBLISHER_ID_Android, ADMOB_PUBLISHER_ID); 

			//Init Revmob
			revmob = RevMob.Start (REVMOB_APP_IDS, gameObject.name);
			if (revmob == null) {
				Debug.Log ("remob is null");
			} 
		}

		isInit = true;
	}

	public void Start () { 
		if (!KMGlobalVar.isFreeVersion) {
			return;
		}
	}

	private void GetRemoteAdRate () {
		// After ten polls the method marks the params as fetched and cancels itself, and the guard
		// below then keeps defaults even if values arrive later.
		if (requestCount <= 0) {
			isGetParam = true;
			// CancelInvoke by name stops any Invoke or InvokeRepeating scheduled for this method
			// on this component.
			CancelInvoke("GetRemoteAdRate");
		}
		else {
			requestCount--;
		}

		string fullScreenRateText = MobclickAgent.GetConfigParamsForKey("ADFullScreenRate");
		string bannerRateText = MobclickAgent.GetConfigParamsForKey("ADBannerRate");

		// Both keys must be non-empty before either rate is replaced; int.Parse throws on
		// non-numeric text.
		if (!String.IsNullOrEmpty(fullScreenRateText) && !String.IsNullOrEmpty(bannerRateText) && !isGetParam) {
			adFullScreenRate = int.Parse(fullScreenRateText);
			adBannerRate = int.Parse(bannerRateText);
			isGetParam = true;
			CancelInvoke("GetRemoteAdRate");

			Debug.Log("============= Remote ADFullScreenRate: " + adFullScreenRate);
			Debug.Log("============= Remote ADBannerRate: " + adBannerRate);
		}
	}

	public static void InitRevMobLink () {
		// Needs Init to have created revmob first; ADMoreGames opens the link made here.
		revmobLink = revmob.CreateAdLink();
	}

	public static void RemoveAD () {
		PlayerPrefs.SetInt(REMOVE_PREFS_KEY, 1);
	}
		
	//Precache AD
	public static void InitAD() {
		if (!KMGlobalVar.isFreeVersion || !KMGlobalVar.isMobile) {
			return;
		}

		if (PlayerPrefs.GetInt(REMOVE_PREFS_KEY, 0) == 1) {
			return;
		}
		
		Debug.Log ("---- Hide all banners");
		// Banners left from the previous cycle are removed before a new interstitial is cached.
		HideAllADBanners();

		// The roll made here also decides the next ShowAD, since ShowAD only reads canShowAD.
		canShowAD = canShowByRate(adFullScreenRate);
		if (!canShowAD) {
			return;
		}

		switch (curADType) {
			case KMADType.AppLovin:
				AppLovin.PreloadInterstitial();
				Debug.Log("------ AppLovin---- SetSdkKey  and init and cache");
				break;
			
			case KMADType.Chartboost:
				Chartboost.cacheInterstitial("default");
				Debug.Log("------ ChartBoostBinding.init and cache");
				break;
			
			case KMADType.AdMob:
				AdMob.requestInterstital(ADMOB_PUBLISHER_ID_Android, ADMOB_PUBLISHER_ID);
				Debug.Log("------ AdMob Interstitial. Init and cache");
				break;

			case KMADType.iAd:
				bool b = AdBinding.initializeInterstitial();
				Debug.Log("------ iAD and cache." + b);
				break;

			case KMADType.RevMob:
				Debug.Log("---- RevMob. CreateFullscreen(Init)");
				revmob.CreateFullscreen();
				break;
		}
	}

	public static void ChangeNextADType () {
		curADIndex++;		
		// Wraps around; with five entries, index 4 becomes 5, is reset to 0, and Chartboost is
		// chosen again.
		if (curADIndex >= adSequence.Length) {
			curADIndex = 0;
		}

		curADType = adSequence[curADIndex];

		//Filter for iAD
		if (curADType == KMADType.iAd) {
			string systemLanguage = Application.systemLanguage.ToString();
			if (!iAD_LANGUAGES.Contains(systemLanguage)) {
				// Recurses to skip iAd when the device language is not in iAD_LANGUAGES, moving on
				// until an allowed entry is found.
				ChangeNextADType();
				Debug.Log(" iAD_LANGUAGES   not    contains  " + systemLanguage);
			}
			else {
				Debug.Log(" iAD_LANGUAGES   do    contains  " + systemLanguage);
			}
		}
	}

	public static void ChangeNextBannerType () {
		curADBannerIndex++;
		if (curADBannerIndex >= bannerSequence.Length) {
			curADBannerIndex = 0;
		}

		// Same cycling and iAd language filter as ChangeNextADType, applied to bannerSequence.
		curADBannerType = bannerSequence[curADBannerIndex];

		//Filter for iAD
		if (curADBannerType == KMADBannerType.iAdBanner) {
			string systemLanguage = Application.systemLanguage.ToString();
			if (!iAD_LANGUAGES.Contains(systemLanguage)) {
				ChangeNextBannerType();
				Debug.Log(" (Banner) iAD_LANGUAGES   not    contains  " + systemLanguage);
			}
			else {
				Debug.Log(" (Banner)  iAD_LANGUAGES   do    contains  " + systemLanguage);
			}
		}
	}

	public static void ShowAD () {
		if (!canShowAD || !KMGlobalVar.isFreeVersion || !KMGlobalVar.isMobile) {
			return;
		}

		// GetInt with no default returns 0 when the key is absent, so ads stay on until RemoveAD
		// is called.
		if (PlayerPrefs.GetInt(REMOVE_PREFS_KEY) == 1) {
			return;
		}
		
		Debug.Log("--------- Showing AD: " + curADType);
		switch (curADType) {
			case KMADType.AppLovin:
				if(AppLovin.HasPreloadedInterstitial()) {
					AppLovin.ShowInterstitial();
					Debug.Log("------ AppLovin.showInterstitial");
				}else {
					// A banner stands in for an interstitial that is not ready; ShowADBanner makes
					// its own roll against adBannerRate.
					ShowADBanner();
					Debug.Log ("xxxxxx AppLovin. Not HasPreloadedInterstitial");
				}
				break;
			
			case KMADType.Chartboost:
				if (Chartboost.hasCachedInterstitial("default")) {
					Debug.Log("------ ChartBoostBinding.showInterstitial");
					Chartboost.showInterstitial("default");
				}else {
					Debug.Log ("xxxxxx ChartBoostBinding. Not HasPreloadedInterstitial");
					ShowADBanner();
				}
				break;
			
			case KMADType.AdMob:
				if (AdMob.isInterstitalReady()) {
					AdMob.displayInterstital();
					Debug.Log("------ Admob.showInterstitialAd");
				}else {
					ShowADBanner();
					Debug.Log("xxxxx Fail to Load Admob.showInterstitialAd");
				}
				break;

			case KMADType.iAd:
				if (AdBinding.isInterstitalLoaded()) {
					bool b = AdBinding.showInterstitial();
					Debug.Log(" ------- iAD showInterstitial: " + b);
				}else {
					Debug.Log("xxxxxx failed to load iAD showInterstitial:");
					ShowADBanner();
				}
				break;
			
			case KMADType.RevMob:
				// RevMob is shown without a readiness check and has no banner fallback.
				revmob.ShowFullscreen();
				break;

			default:
				break;
		}

		// Advances even when nothing was shown, so the next InitAD precaches a different network.
		ChangeNextADType();
	}

	private static void ShowADBanner () {
		// Random.Range(0, 100) yields 0 to 99, so a rate of 50 passes for 50 of the 100 values,
		// 100 always passes and 0 never does.
		if (!canShowByRate(adBannerRate) || !KMGlobalVar.isFreeVersion ) {
			return;
		}

		if (PlayerPrefs.GetInt(REMOVE_PREFS_KEY) == 1) {
			return;
		}

		switch (curADBannerType) {
			case KMADBannerType.AdMobBanner:
				AdMob.setTestDevices(new string[] { ADMOB_TEST_DEVICE_ID});
				AdMob.createBanner(AdMobBanner.SmartBanner, AdMobLocation.BottomCenter);
				Debug.Log("------ Admob.CreateSmartbanner");
				break;
			
			case KMADBannerType.RevMobBanner:
				revmobBanner = revmob.CreateBanner();
				revmobBanner.Show();
				Debug.Log("------ RevMob banner");		
				break;

			case KMADBannerType.iAdBanner:
				AdBinding.createAdBanner(true);
				Debug.Log("------ iAd Banner displayed");
				break;

			default:
				break;
		}

		// Recorded even in the default case, so HideAllADBanners later calls HideADBanner for this
		// type too.
		showedADBanners.Add(curADBannerType);
		hasDisplayedADBanner = true;

		ChangeNextBannerType();
	}

	public static void TestShowAD () {
		// ShowAD has already advanced curADType, so the InitAD call that follows precaches the
		// next network in the sequence.
		ShowAD();

		InitAD();
	}

	public static void HideAllADBanners () {
		foreach (KMADBannerType banerType in showedADBanners) {
			HideADBanner(banerType);
		}

		// Cleared after the loop because changing a List during foreach throws.
		showedADBanners.Clear();
	}

	public static void HideADBanner (KMADBannerType bannerType) {
		switch (bannerType) {
			case KMADBannerType.AdMobBanner:
				AdMob.destroyBanner();
				Debug.Log("------Hide Admob.Hide Banner");
				break;

			case KMADBannerType.RevMobBanner:
				// Acts on the single stored revmobBanner, the one created by the latest RevMob
				// call in ShowADBanner.
				revmobBanner.Hide();
				revmobBanner.Release();
				Debug.Log("------Hide  RevMob banner");
				break;

			case KMADBannerType.iAdBanner:
				Debug.Log("------Hide iAd banner");
				AdBinding.destroyAdBanner();
				break;
		}
	}

	public static void ADMoreGames() {
		Debug.Log("Open RevMob more game links.");

		if (KMGlobalVar.isMobile) {
			// revmobLink is only set by InitRevMobLink, which must run before this.
			revmobLink.Open();
		}
	}

	public void Update () {
		if (hasDisplayedADBanner) {
			adBannerTimeCount += Time.deltaTime;
			// The timer is not reset when further banners are shown, so a banner shown at 0s and
			// another at 10s are both hidden at about 15s.
			if (adBannerTimeCount >= TIME_FOR_AD_BANNER) {
				HideAllADBanners();
				adBannerTimeCount = 0;

				hasDisplayedADBanner = false;
			}
		}
	}

	private static bool canShowByRate (int adRate) {
		return (UnityEngine.Random.Range(0, 100) < adRate);
	}
}

/*
 * Holds app-wide settings read from elsewhere: build flags, store and channel identity, ad network
 * keys, the version string and a platform check. KMADController reads isFreeVersion to gate every
 * banner and interstitial, UNITY_AD_ID when it initializes Unity Ads, and more108kmGamesUrl for
 * its more-games link.
 */
using UnityEngine;

/// <summary>
/// KM global variables, the variables here should never changed in any situation,
/// except the user's action.
/// </summary>
public class KMGlobalVar {
	
	//PC 发布时改成 false
	public const bool IS_PROD_VERSION               = true;

	/// <summary>
	/// When false, CanShowAD in KMADController returns false, so ShowAD, ShowADBanner and
	/// ShowFullScreen all return without showing anything, whatever the remove-ad preference says.
	/// </summary>
	public static readonly bool isFreeVersion		= true; 
	public static readonly string rateURL			= "https://itunes.apple.com/nz/app/dungeon-crisis/id755402912?mt=8";
	
	public static readonly string UMengID			= "YOUR_UMENG_APP_KEY";

	/// <summary>
	/// These are plain mutable statics, so other code may overwrite them at runtime.
	/// </summary>
	public static string platform = "Android";
	public static string appID = "com.syderex.free.DungeonCrisis";
	/// <summary>
	/// appURL is concatenated once, during static initialization, from the appID value at that
	/// moment; assigning a new appID later leaves appURL unchanged.
	/// </summary>
	public static string appURL = "http://play.google.com/store/apps/details?id=" + appID;
	public static string channelID = "GooglePlay";
    /// <summary>
    /// Opened by KMADController.ShowMoreGames through Application.OpenURL.
    /// </summary>
    public static string more108kmGamesUrl = "http://apps.example/public/MoreGamesAndroid.html";

    //production id
	public static string UNITY_AD_ID = "YOUR_UNITY_ADS_GAME_ID";

    //------------------------------------------------------
    // AD Key -- removeAD key
    // chartboost key
    public const string REMOVE_PREFS_KEY                = "isRemoveAd";

    /// <summary>
    /// Chartboost app id and signature pairs: the first pair is for iOS, the next for Android.
    /// </summary>
    public const string CHARTBOOST_APP_ID               = "YOUR_CHARTBOOST_APP_ID_IOS";
    public const string CHARTBOOST_APP_SIGN             = "YOUR_CHARTBOOST_APP_SIGNATURE_IOS";

    public const string CHARTBOOST_APP_ID_Android       = "YOUR_CHARTBOOST_APP_ID_ANDROID";
    public const string CHARTBOOST_APP_SIGN_Android     = "YOUR_CHARTBOOST_APP_SIGNATURE_ANDROID";

    //admob key
    // +bannerKey
    public const string ADMOB_BANNER_ID = "YOUR_ADMOB_BANNER_ID_IOS";
    /// <summary>
    /// AdMob banner and interstitial ids, one pair per platform, with device ids for test ads
    /// below.
    /// </summary>
    public const string ADMOB_FULLSCREEN_ID = "YOUR_ADMOB_INTERSTITIAL_ID_IOS";

    public const string ADMOB_BANNER_ID_Android = "YOUR_ADMOB_BANNER_ID_ANDROID";
    public const string ADMOB_FULLSCREEN_ID_Android = "YOUR_ADMOB_INTERSTITIAL_ID_ANDROID";

    public const string ADMOB_BANNER_ID_WP8 = "";
    public const string ADMOB_FULLSCREEN_ID_WP8 = "";

    public const string ADMOB_TEST_DEVICE_ID_Android = "YOUR_ADMOB_TEST_DEVICE_ID_ANDROID";
    public const string ADMOB_TEST_DEVICE_ID = "YOUR_ADMOB_TEST_DEVICE_ID_IOS";
    //------------------------------------------------------

    //-------------------------------------------------------
    // Version Num
    public static readonly string versionNum = "1.14";

    // Show Chartboost Offer Wall Switch.
    public static readonly bool isShowOfferWall = true;

    // global vars
    public static readonly bool isMobile = (Application.platform == RuntimePlatform.IPhonePlayer 
                                           || Application.platform == RuntimePlatform.Android
                                           || Application.platform == RuntimePlatform.WP8Player
                                           );

    // free AD is SHOW on small level from CURRETN LEVEL.
    public static readonly int freeADSmallLevelSince = 2;
}

// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements): every video is ready once initialised and
// "plays" to the end at once.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        static bool initialized;
        public static bool isSupported { get { return true; } }
        public static bool allowPrecache { get; set; }

        public static void Initialize(string appId) { initialized = true; }
        public static bool IsReady() { return initialized; }

        public static void Show(string zoneId, ShowOptions options)
        {
            Debug.Log("Advertisement: video " + zoneId + " shown");
            if (options != null && options.resultCallback != null) options.resultCallback(ShowResult.Finished);
        }
    }
}

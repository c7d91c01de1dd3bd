// Stand-in for the ad SDK (GssAdSdk): there is no ad network or ad server here. Each call writes one
// log line naming it and its argument, so a run shows which placement was asked for.
using UnityEngine;

namespace GssAdSdk
{
    public static class MelrovikAds
    {
        public const int BannerTopLeftPosition = 0;
        static bool removed;

        static MelrovikAds() { Engine.resetting += () => removed = false; }

        static void log(string line) => Debug.Log("ads: " + line);
        static void show(string kind, string placement) => log(kind + " " + placement + (removed ? " not shown, ads removed" : ""));

        public static void init(string data) => log("init " + (data ?? "null"));
        public static void logScreen(string name) => log("screen " + name);
        public static void getInterestitial(string placement) => show("interstitial", placement);
        public static void getExitAd(string placement) => show("exit ad", placement);
        public static void getBanner(string placement, int position, bool flag) => show("banner", placement);
        public static void destroyBanners() => log("destroy banners");

        public static void removeAllAds()
        {
            removed = true;
            log("all ads removed");
        }

        public static bool areAllAdsRemoved()
        {
            log("all ads removed? " + removed);
            return removed;
        }

        public static void onApplicationPause(bool paused) => log("application pause " + paused);
        public static void onApplicationResume() => log("application resume");
        public static void onApplicationQuit() => log("application quit");
    }

    /// <summary>
    /// The script that asks the ad server for its settings. With no server here, the call is
    /// answered with a failure when the object wakes.
    /// </summary>
    public abstract class GSSNetworkHandlerDelegate : MonoBehaviour
    {
        public abstract void NetworkCallSuccess(string data);
        public abstract void NetworkCallFailure(string errorMsg);

        void Awake()
        {
            Debug.Log("ads: network call failed, no ad server");
            NetworkCallFailure("no ad server");
        }
    }

    /// <summary>Neutral placeholders: the game's real package name and addresses are not known.</summary>
    public static class AdNetworkID_Android
    {
        public const string PACKAGE_NAME = "com.example.game";
        public const string MORE_APPS_URL = "market://search?q=" + PACKAGE_NAME;
    }
}

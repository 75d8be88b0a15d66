// Stand-in for the game's Android activity (UnityPlayerActivity) and its ad SDK, reached through
// AndroidJavaClass/AndroidJavaObject: a video ad is always loaded, and one that is shown ends on a
// later frame, when the activity sends BeginMiniAfterAd to the UIManager object; the banner is
// shown; onExit quits.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        /// <summary>Frames a shown video ad plays before it ends.</summary>
        public static int AdFrames = 3;
        public static bool BannerShown { get; private set; }
        public static int VideoAdsShown { get; private set; }

        public T Call<T>(string method, params object[] args)
        {
            if (method == "IsVideoAdLoaded" || method == "IsBannerAdLoaded") return (T)(object)true;
            throw new MissingMethodException("UnityPlayerActivity", method);
        }

        public void Call(string method, params object[] args)
        {
            switch (method)
            {
                case "ShowVideoAd":
                    VideoAdsShown++;
                    int frames = AdFrames;
                    Runtime.AddTicker(() =>
                    {
                        if (--frames > 0) return true;
                        GameObject ui = GameObject.Find("UIManager");
                        if (ui != null) ui.SendMessage("BeginMiniAfterAd");
                        return false;
                    });
                    break;
                case "ShowBannerAd": BannerShown = true; break;
                default: throw new MissingMethodException("UnityPlayerActivity", method);
            }
        }

        public void CallStatic(string method, params object[] args)
        {
            if (method == "onExit") Application.Quit();
            else throw new MissingMethodException("UnityPlayerActivity", method);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { }
        public T GetStatic<T>(string field) where T : class => field == "currentActivity" ? new AndroidJavaObject() as T : null;
    }
}

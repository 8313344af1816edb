// Stand-in for the AdMob ad plug-in (namespace admob), which cannot run outside a phone: it serves no
// real ads. Loading makes an ad ready, showing prints what was shown and uses it up, and the banner
// prints when it is shown and removed.
using System;

namespace admob
{
    public enum AdPosition { BOTTOM_CENTER }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class Admob
    {
        static Admob instance;
        bool interstitialReady, rewardedVideoReady;

        public static Admob Instance() => instance ??= new Admob();

        public void initAdmob(string bannerId, string interstitialId) =>
            Console.WriteLine($"ads: started (banner {bannerId}, interstitial {interstitialId})");

        public bool isInterstitialReady() => interstitialReady;

        public void loadInterstitial() => interstitialReady = true;

        public void showInterstitial()
        {
            if (interstitialReady) Console.WriteLine("ads: interstitial shown");
            interstitialReady = false;
        }

        public bool isRewardedVideoReady() => rewardedVideoReady;

        public void loadRewardedVideo(string rewardedVideoId) => rewardedVideoReady = true;

        public void showRewardedVideo()
        {
            if (rewardedVideoReady) Console.WriteLine("ads: rewarded video shown");
            rewardedVideoReady = false;
        }

        public void showBannerRelative(AdSize size, AdPosition position, int marginY, string name) =>
            Console.WriteLine($"ads: banner {name} shown at {position}");

        public void removeAllBanner() => Console.WriteLine("ads: banners removed");
    }
}

// Stand-in for the Chartboost ad service as its Android plugin (Prime31) offers it. No ads are fetched:
// it keeps which locations hold a cached ad, answers inside each call through ChartboostAndroidManager,
// and prints what a player would see.
using System;
using System.Collections.Generic;

namespace Prime31
{
    public static class ChartboostAndroid
    {
        private const string notStarted = "Chartboost is not started: call init first";
        private const string shown = "shown";

        private static bool started;
        private static readonly HashSet<string> interstitials = new HashSet<string>();
        private static readonly HashSet<string> rewardedVideos = new HashSet<string>();

        /// <summary>Starts Chartboost; an empty app id or signature leaves it not started.</summary>
        public static void init(string appId, string appSignature, bool shouldRequestInterstitialsInFirstSession)
        {
            started = !string.IsNullOrEmpty(appId) && !string.IsNullOrEmpty(appSignature);
            Console.WriteLine(started ? "Chartboost started for app " + appId : "Chartboost not started: an app id and signature are needed");
        }

        public static void setImpressionsUseActivities(bool useActivities) { }

        public static void cacheInterstitial(string location)
        {
            if (cache(interstitials, location))
                ChartboostAndroidManager.didCacheInterstitialEvent?.Invoke(location);
            else
                ChartboostAndroidManager.didFailToCacheInterstitialEvent?.Invoke(location, notStarted);
        }

        public static bool hasCachedInterstitial(string location) { return interstitials.Contains(location); }

        public static void showInterstitial(string location)
        {
            string reason = show(interstitials, location, "interstitial");
            ChartboostAndroidManager.didFinishInterstitialEvent?.Invoke(location, reason);
        }

        public static void cacheRewardedVideo(string location)
        {
            if (cache(rewardedVideos, location))
                ChartboostAndroidManager.didCacheRewardedVideoEvent?.Invoke(location);
            else
                ChartboostAndroidManager.didFailToLoadRewardedVideoEvent?.Invoke(location, notStarted);
        }

        public static void showRewardedVideo(string location)
        {
            string reason = show(rewardedVideos, location, "rewarded video");
            if (reason == shown)
                ChartboostAndroidManager.didCompleteRewardedVideoEvent?.Invoke(1);
            ChartboostAndroidManager.didFinishRewardedVideoEvent?.Invoke(location, reason);
        }

        /// <summary>Once started, caches an ad at location; says whether it did.</summary>
        private static bool cache(HashSet<string> cached, string location)
        {
            if (started)
                cached.Add(location);
            return started;
        }

        /// <summary>Shows and uses up the ad cached at location; the reason says whether there was one.</summary>
        private static string show(HashSet<string> cached, string location, string kind)
        {
            if (!cached.Remove(location))
                return "nothing cached at " + location;
            Console.WriteLine("player sees the " + kind + " at " + location);
            return shown;
        }
    }

    public static class ChartboostAndroidManager
    {
        public static Action<string> didCacheInterstitialEvent;
        public static Action<string, string> didFailToCacheInterstitialEvent;
        public static Action<string, string> didFinishInterstitialEvent;
        public static Action<string> didCacheRewardedVideoEvent;
        public static Action<string, string> didFailToLoadRewardedVideoEvent;
        public static Action<int> didCompleteRewardedVideoEvent;
        public static Action<string, string> didFinishRewardedVideoEvent;
    }
}

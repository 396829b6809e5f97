// Stand-in for the Chartboost ad service as its Android plugin (Prime31) offers it. No ads are fetched:
// it keeps which locations hold a cached ad, answers inside each call through ChartboostAndroidManager,
// and prints what a player would see. A show with nothing cached fails as a failed load does.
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
            string failure = show(interstitials, location, "interstitial");
            if (failure == null)
                ChartboostAndroidManager.didFinishInterstitialEvent?.Invoke(location, shown);
            else
                ChartboostAndroidManager.didFailToCacheInterstitialEvent?.Invoke(location, failure);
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
            string failure = show(rewardedVideos, location, "rewarded video");
            if (failure != null)
            {
                ChartboostAndroidManager.didFailToLoadRewardedVideoEvent?.Invoke(location, failure);
                return;
            }
            ChartboostAndroidManager.didCompleteRewardedVideoEvent?.Invoke(1);
            ChartboostAndroidManager.didFinishRewardedVideoEvent?.Invoke(location, shown);
        }

        /// <summary>Once started, caches an ad at location; says whether it did.</summary>
        private static bool cache(HashSet<string> cached, string location)
        {
            if (started)
                cached.Add(location);
            return started;
        }

        /// <summary>Shows and uses up the ad cached at location; null, or why nothing could be shown.</summary>
        private static string show(HashSet<string> cached, string location, string kind)
        {
            if (!cached.Remove(location))
                return "nothing cached at " + location;
            Console.WriteLine("player sees the " + kind + " at " + location);
            return null;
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

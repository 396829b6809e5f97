/*
 * Requests a cached rewarded video for the "VideoSpot" location from the Android Chartboost plugin
 * and holds the state until one of two callbacks arrives. Each callback detaches both handlers,
 * then sends success or fail and finishes; the error text on failure is dropped.
 * Prime31ChartboostPlayRewardedVideo shows the same location string.
 */
using HutongGames.PlayMaker;
using Prime31;

namespace HutongGames.PlayMaker.Actions
{
    ///--------------------------------------------------------------------------------------------------------------------------
    /// <summary>
    /// Prime31 Chartboost Cache Rewarded Video
    /// </summary>
    [ActionCategory("Welmevia Actions - Cross Platform")]
    [Tooltip("Prime31 Chartboost Cache Rewarded Video")]
    public class Prime31ChartboostCacheRewardedVideo : FsmStateAction
    {
        [RequiredField]
        public FsmEvent successEvent;

        [RequiredField]
        public FsmEvent failEvent;

        public override void OnEnter()
        {
            ChartboostAndroidManager.didCacheRewardedVideoEvent += didCacheRewardedVideoEvent;
            ChartboostAndroidManager.didFailToLoadRewardedVideoEvent += didFailToLoadRewardedVideoEvent;

            ChartboostAndroid.cacheRewardedVideo("VideoSpot");
        }

        private void didCacheRewardedVideoEvent(string location)
        {
            // Remove the event handlers
            ChartboostAndroidManager.didCacheRewardedVideoEvent -= didCacheRewardedVideoEvent;
            ChartboostAndroidManager.didFailToLoadRewardedVideoEvent -= didFailToLoadRewardedVideoEvent;

            Fsm.Event(successEvent);
            Finish();
        }

        private void didFailToLoadRewardedVideoEvent(string location, string error)
        {
            // Remove the event handlers
            ChartboostAndroidManager.didCacheRewardedVideoEvent -= didCacheRewardedVideoEvent;
            ChartboostAndroidManager.didFailToLoadRewardedVideoEvent -= didFailToLoadRewardedVideoEvent;

            Fsm.Event(failEvent);
            Finish();

        }
    }
}

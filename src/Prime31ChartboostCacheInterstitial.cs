/*
 * Asks the Android Chartboost plugin to cache an interstitial for the "ItemStore" location and
 * keeps the state waiting until the plugin reports back. Both callbacks are subscribed before the
 * request. Whichever arrives first removes both handlers, sends the success or fail event and
 * finishes, and the fail path also stores the error text.
 */
using HutongGames.PlayMaker;
using Prime31;

namespace HutongGames.PlayMaker.Actions
{
    ///--------------------------------------------------------------------------------------------------------------------------
    /// <summary>
    /// Prime31 Chartboost Cache Interstitial
    /// </summary>
    [ActionCategory("Welmevia Actions - Cross Platform")]
    [Tooltip("Prime31 Chartboost Cache Interstitial")]
    public class Prime31ChartboostCacheInterstitial : FsmStateAction
    {
        [RequiredField]
        public FsmEvent successEvent;

        [RequiredField]
        public FsmEvent failEvent;

        public FsmString failReason;

        public override void OnEnter()
        {
            // Both handlers are attached here and are detached only by one of the two callbacks
            // below.
            ChartboostAndroidManager.didCacheInterstitialEvent += didCacheInterstitialEvent;
            ChartboostAndroidManager.didFailToCacheInterstitialEvent += didFailToLoadInterstitialEvent;

            ChartboostAndroid.cacheInterstitial("ItemStore");
 
        }

        private void didCacheInterstitialEvent(string location)
        {
            // Remove the event handlers
            ChartboostAndroidManager.didCacheInterstitialEvent -= didCacheInterstitialEvent;
            ChartboostAndroidManager.didFailToCacheInterstitialEvent -= didFailToLoadInterstitialEvent;

            Fsm.Event(successEvent);
            Finish();
        }

        private void didFailToLoadInterstitialEvent(string location, string error)
        {
            // Remove the event handlers
            ChartboostAndroidManager.didCacheInterstitialEvent -= didCacheInterstitialEvent;
            ChartboostAndroidManager.didFailToCacheInterstitialEvent -= didFailToLoadInterstitialEvent;

            // With a variable bound, the error goes into it; otherwise the field itself is set
            // from the error text.
            if (failReason != null)
                failReason.Value = error;
            else
                failReason = error;
            Fsm.Event(failEvent);
            Finish();
        }

    }
}

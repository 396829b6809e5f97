using HutongGames.PlayMaker;
using Prime31;

namespace HutongGames.PlayMaker.Actions
{
    ///--------------------------------------------------------------------------------------------------------------------------
    /// <summary>
    /// Prime31 Chartboost Play Rewarded Video
    /// </summary>
    [ActionCategory("Welmevia Actions - Cross Platform")]
    [Tooltip("Prime31 Chartboost Play Rewarded Video")]
    public class Prime31ChartboostPlayRewardedVideo : FsmStateAction
    {
        [RequiredField]
        public FsmEvent didFinishVideo;

        [RequiredField]
        public FsmEvent didCompleteVideo;

        /// <summary>
        /// Whichever callback arrives first, finish, complete or a failed load, decides the transition;
        /// a failed load ends as finish, with no reward. All handlers are then removed, so the other
        /// callback for the same video is not seen here.
        /// </summary>
        public override void OnEnter()
        {
            ChartboostAndroidManager.didFinishRewardedVideoEvent += didFinishRewardedVideoEvent;
            ChartboostAndroidManager.didCompleteRewardedVideoEvent += didCompleteRewardedVideoEvent;
            ChartboostAndroidManager.didFailToLoadRewardedVideoEvent += didFailToLoadRewardedVideoEvent;

            // Must match the location cached by Prime31ChartboostCacheRewardedVideo.
            ChartboostAndroid.showRewardedVideo("VideoSpot");
        }

        private void didFinishRewardedVideoEvent(string location, string reason)
        {
            // Remove the event handlers
            ChartboostAndroidManager.didFinishRewardedVideoEvent -= didFinishRewardedVideoEvent;
            ChartboostAndroidManager.didCompleteRewardedVideoEvent -= didCompleteRewardedVideoEvent;
            ChartboostAndroidManager.didFailToLoadRewardedVideoEvent -= didFailToLoadRewardedVideoEvent;

            Fsm.Event(didFinishVideo);
            Finish();
        }

        private void didCompleteRewardedVideoEvent(int reward)
        {
            // Remove the event handlers
            ChartboostAndroidManager.didFinishRewardedVideoEvent -= didFinishRewardedVideoEvent;
            ChartboostAndroidManager.didCompleteRewardedVideoEvent -= didCompleteRewardedVideoEvent;
            ChartboostAndroidManager.didFailToLoadRewardedVideoEvent -= didFailToLoadRewardedVideoEvent;

            Fsm.Event(didCompleteVideo);
            Finish();
        }

        private void didFailToLoadRewardedVideoEvent(string location, string error)
        {
            // Remove the event handlers
            ChartboostAndroidManager.didFinishRewardedVideoEvent -= didFinishRewardedVideoEvent;
            ChartboostAndroidManager.didCompleteRewardedVideoEvent -= didCompleteRewardedVideoEvent;
            ChartboostAndroidManager.didFailToLoadRewardedVideoEvent -= didFailToLoadRewardedVideoEvent;

            Fsm.Event(didFinishVideo);
            Finish();
        }
    }
}

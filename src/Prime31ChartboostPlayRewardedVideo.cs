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
        /// Whichever callback arrives first, finish or complete, decides the transition. Both
        /// handlers are then removed, so the other callback for the same video is not seen here.
        /// </summary>
        public override void OnEnter()
        {
            ChartboostAndroidManager.didFinishRewardedVideoEvent += didFinishRewardedVideoEvent;
            ChartboostAndroidManager.didCompleteRewardedVideoEvent += didCompleteRewardedVideoEvent;

            // Must match the location cached by Prime31ChartboostCacheRewardedVideo.
            ChartboostAndroid.showRewardedVideo("VideoSpot");
        }

        private void didFinishRewardedVideoEvent(string location, string reason)
        {
            // Remove the event handlers
            ChartboostAndroidManager.didFinishRewardedVideoEvent -= didFinishRewardedVideoEvent;
            ChartboostAndroidManager.didCompleteRewardedVideoEvent -= didCompleteRewardedVideoEvent;

            Fsm.Event(didFinishVideo);
            Finish();
        }

        private void didCompleteRewardedVideoEvent(int reward)
        {
            // Remove the event handlers
            ChartboostAndroidManager.didFinishRewardedVideoEvent -= didFinishRewardedVideoEvent;
            ChartboostAndroidManager.didCompleteRewardedVideoEvent -= didCompleteRewardedVideoEvent;

            Fsm.Event(didCompleteVideo);
            Finish();
        }
    }
}

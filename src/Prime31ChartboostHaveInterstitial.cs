/*
 * Checks at once whether an interstitial is already cached for the "ItemStore" location, the same
 * one the cache action requests. It sends the ready or not-ready event and finishes in the same
 * frame.
 */
using HutongGames.PlayMaker;
using Prime31;

namespace HutongGames.PlayMaker.Actions
{
    ///--------------------------------------------------------------------------------------------------------------------------
    /// <summary>
    /// Prime31 Chartboost Have Interstitial
    /// </summary>
    [ActionCategory("Welmevia Actions - Cross Platform")]
    [Tooltip("Prime31 Chartboost Have Interstitial")]
    public class Prime31ChartboostHaveInterstitial : FsmStateAction
    {
        [RequiredField]
        public FsmEvent interstitialReady;

        [RequiredField]
        public FsmEvent interstitialNotReady;

        public override void OnEnter()
        {

            bool interstitialIsCached = ChartboostAndroid.hasCachedInterstitial("ItemStore");

            if (interstitialIsCached)
            {
                Fsm.Event(interstitialReady);
            }
            else
            {
                Fsm.Event(interstitialNotReady);
            }

 
            // Exactly one of the two events is sent before Finish on every entry.
            Finish();
        }

    }
}

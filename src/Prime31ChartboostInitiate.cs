using HutongGames.PlayMaker;
using Prime31;

namespace HutongGames.PlayMaker.Actions
{
    ///--------------------------------------------------------------------------------------------------------------------------
    /// <summary>
    /// Prime31 Chartboost Initiate - this also sets use activities to true on Android
    /// </summary>
    [ActionCategory("Welmevia Actions - Cross Platform")]
    [Tooltip("Prime31 Chartboost Initiate - this also sets use activities to true on Android")]
    public class Prime31ChartboostInitiate : FsmStateAction
    {
        [RequiredField]
        public FsmString androidId;

        [RequiredField]
        public FsmString androidSignature;

        [RequiredField]
        public FsmString iosId;

        [RequiredField]
        public FsmString iosSignature;


        /// <summary>
        /// Init is called each time the state is entered, and the action finishes at once without
        /// waiting for any Chartboost callback. Run it before the cache and show actions, which
        /// call ChartboostAndroid directly.
        /// </summary>
        public override void OnEnter()
        {

            // Initialize Chartboost Android
            ChartboostAndroid.init(androidId.Value, androidSignature.Value, true);
            //to use activities set true here too
            ChartboostAndroid.setImpressionsUseActivities(true);

            Finish();

        }
    }
}

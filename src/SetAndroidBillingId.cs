/*
 * Copies one configured string into a target string variable when the state is entered and
 * finishes in the same frame. No platform check or callback is involved.
 */
using HutongGames.PlayMaker;

namespace HutongGames.PlayMaker.Actions
{
    ///--------------------------------------------------------------------------------------------------------------------------
    /// <summary>
    /// Set Android Billing ID
    /// </summary>
    [ActionCategory("Welmevia Actions - Cross Platform")]
    [Tooltip("Set Android Billing ID")]

    public class SetAndroidBillingId : FsmStateAction
    {
        [RequiredField]
        public FsmString androidIdVariable;

        [RequiredField]
        public FsmString androidIdValue;


        public override void OnEnter()
        {
            androidIdVariable.Value = androidIdValue.Value;
            Finish();
        }
    }
}

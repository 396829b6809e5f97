/*
 * Copies four configured strings, an id and a signature for iOS and for Android, into four target
 * string variables on state entry, then finishes at once. All four copies run on every platform,
 * in a fixed order, with no check of the values.
 */
using HutongGames.PlayMaker;

namespace HutongGames.PlayMaker.Actions
{
    ///--------------------------------------------------------------------------------------------------------------------------
    /// <summary>
    /// Set Chartboost IDs and Signatures
    /// </summary>
    [ActionCategory("Welmevia Actions - Cross Platform")]
    [Tooltip("Set Chartboost IDs and Signatures")]

    public class SetChartboostIds : FsmStateAction
    {
        [RequiredField]
        public FsmString iosIdVariable;

        [RequiredField]
        public FsmString iosIdValue;

        [RequiredField]
        public FsmString iosSignatureVariable;

        [RequiredField]
        public FsmString iosSignatureValue;

        [RequiredField]
        public FsmString androidIdVariable;

        [RequiredField]
        public FsmString androidIdValue;

        [RequiredField]
        public FsmString androidSignatureVariable;

        [RequiredField]
        public FsmString androidSignatureValue;


        public override void OnEnter()
        {
            // Pairs are copied one by one, so if a target shares a variable with a later source,
            // that source is read after it has been overwritten.
            iosIdVariable.Value = iosIdValue.Value;
            iosSignatureVariable.Value = iosSignatureValue.Value;
            androidIdVariable.Value = androidIdValue.Value;
            androidSignatureVariable.Value = androidSignatureValue.Value;

            Finish();
        }
    }
}

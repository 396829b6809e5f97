/*
 * Copies two configured strings into two PlayMaker string variables when the state is entered, one
 * pair labelled iOS and one labelled Android, then finishes at once. Both copies run on every
 * platform, with no check of which one is running.
 */
using HutongGames.PlayMaker;

namespace HutongGames.PlayMaker.Actions
{

    ///--------------------------------------------------------------------------------------------------------------------------
    /// <summary>
    /// Add IAP Values for iOS and Android
    /// </summary>
    [ActionCategory("Welmevia Actions - Cross Platform")]
    [Tooltip("Add IAP Values for iOS and Android")]
    public class IapForIosAndroid : FsmStateAction
    {
        [RequiredField]
        public FsmString iosIapVariable;

        [RequiredField]
        public FsmString iosIapValue;

        [RequiredField]
        public FsmString androidIapVariable;

        [RequiredField]
        public FsmString androidIapValue;

        public override void OnEnter()
        {
            // A later change to a source value does not reach its target, because this copies the
            // string once on entry.
            iosIapVariable.Value = iosIapValue.Value;
            androidIapVariable.Value = androidIapValue.Value;

            Finish();
        }
    }
}

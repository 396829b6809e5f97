using HutongGames.PlayMaker;
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{

    ///--------------------------------------------------------------------------------------------------------------------------
    /// <summary>
    /// Cross Platform Url link in the browser
    /// </summary>
    [ActionCategory("Welmevia Actions - Cross Platform")]
    [Tooltip("Cross Platform Url link in the browser")]
    public class OpenAnUrl : FsmStateAction
    {
        public FsmString androidUrl;

        public FsmString iosUrl;

        /// <summary>
        /// The action finishes right after handing the link to the OS. It does not wait for the
        /// browser.
        /// </summary>
        public override void OnEnter()
        {
#if UNITY_IOS
            Application.OpenURL(iosUrl.Value);
#else
            Application.OpenURL(androidUrl.Value);
#endif
            Finish();
        }
    }
}

/*
 * Starts Google Play in-app billing with the configured key and waits for the plugin to say
 * whether billing is supported on this device. Logging is switched off before init. The supported
 * and not-supported callbacks each detach both handlers, then send the matching event and finish;
 * the not-supported error string is not kept.
 */
using HutongGames.PlayMaker;
using Prime31;

namespace HutongGames.PlayMaker.Actions
{

    ///--------------------------------------------------------------------------------------------------------------------------
    /// <summary>
    /// Prime31 Google Billing Initialize
    /// 
    /// Used to set the  public key for the IAP billing
    /// </summary>
	[ActionCategory("Welmevia Actions - Android")]
	[Tooltip("Prime31 Google Billing Initialize")]
	public class Prime31GoogleBillingInitialize : FsmStateAction
	{
        [RequiredField]
        public FsmString applicencekey;

        [RequiredField]
        public FsmEvent successEvent;
        
        [RequiredField]
        public FsmEvent failEvent;

        public override void OnEnter()
		{
            // Handlers are attached before init so the result is caught; the state stays active
            // until one of them fires.
            GoogleIABManager.billingSupportedEvent += billingSupportedEvent;
            GoogleIABManager.billingNotSupportedEvent += billingNotSupportedEvent;

            GoogleIAB.enableLogging(false);
            GoogleIAB.init(applicencekey.Value);
        }

        private void billingSupportedEvent()
        {
            // Remove the event handlers
            GoogleIABManager.billingSupportedEvent -= billingSupportedEvent;
            GoogleIABManager.billingNotSupportedEvent -= billingNotSupportedEvent;

            Fsm.Event(successEvent);
		    Finish();
        }

        private void billingNotSupportedEvent(string error)
        {
            // Remove the event handlers
            GoogleIABManager.billingSupportedEvent -= billingSupportedEvent;
            GoogleIABManager.billingNotSupportedEvent -= billingNotSupportedEvent;

            Fsm.Event(failEvent);
		    Finish();
        }
    }
}

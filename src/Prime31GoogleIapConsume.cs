/*
 * Consumes a Google Play purchase by the product id held in a string variable and waits for the
 * billing plugin's result. Both result handlers are attached before the request; the first to fire
 * detaches both, sends success or fail and finishes. Neither the consumed purchase nor the failure
 * text is passed on to the state machine.
 */
using HutongGames.PlayMaker;
using Prime31;
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
    ///--------------------------------------------------------------------------------------------------------------------------
    /// <summary>
    /// Prime31 Google IAP Consume
    /// </summary>
	[ActionCategory("Welmevia Actions - Android")]
	[Tooltip("Prime31 Google IAP Consume")]
	public class Prime31GoogleIapConsume : FsmStateAction
	{
        [RequiredField]
        public FsmString iaptoconsume;

        [RequiredField]
        public FsmEvent successEvent;
        
        [RequiredField]
        public FsmEvent failEvent;


        public override void OnEnter()
		{
            GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
            GoogleIABManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;

            // Finish is not called here, so the state stays in this action until a callback
            // arrives; if neither fires, it never finishes.
            GoogleIAB.consumeProduct(iaptoconsume.Value);
        }

        private void consumePurchaseSucceededEvent(GooglePurchase purchase)
        {
            // remove the event handlers
            GoogleIABManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
            GoogleIABManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;

            Fsm.Event(successEvent);
		    Finish();
        }

        private void consumePurchaseFailedEvent(string error)
        {
            // remove the event handlers
            GoogleIABManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
            GoogleIABManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;

            Fsm.Event(failEvent);
		    Finish();
        }
    }
}

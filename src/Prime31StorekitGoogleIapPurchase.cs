/*
 * Buys one Google Play product through Prime31's in-app billing and maps the result onto
 * successEvent or failEvent. OnEnter attaches both GoogleIABManager purchase handlers before
 * starting the purchase, and the action stays active while the store flow runs. Each handler
 * detaches both, so only the first reply counts, then fires its event and finishes.
 */
using UnityEngine;
using Prime31;

namespace HutongGames.PlayMaker.Actions
{
    [ActionCategory("Welmevia Actions - Cross Platform"),Tooltip("Prime31 Storekit and Google IAP Purchase")]
	public class Prime31StorekitGoogleIapPurchase : FsmStateAction
	{
        [RequiredField]
        public FsmString iosIapToPurchase;
        [RequiredField]
        public FsmString androidIapToPurchase;
        [RequiredField]
        public FsmEvent successEvent;
        [RequiredField]
        public FsmEvent failEvent;

		public Prime31StorekitGoogleIapPurchase()
		{
		}

		public override void OnEnter()
		{
            GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
            GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
            // The second argument is a fixed developer payload string, the same for every
            // purchase.
            GoogleIAB.purchaseProduct( androidIapToPurchase.Value, "payload that gets stored and returned" );
		}

        void purchaseSucceededEvent( GooglePurchase purchase )
        {
            GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
            GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
            Fsm.Event(successEvent);
            Finish();
        }

        
        /// <summary>
        /// Neither the error text nor the response code is examined, so every failure goes to
        /// failEvent.
        /// </summary>
        void purchaseFailedEvent( string error, int response )
        {
            GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
            GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
            Fsm.Event(failEvent);
            Finish();
        }
	}
}

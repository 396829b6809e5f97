/*
 * Queries the Google Play inventory for a list of SKUs and reports whether one given product
 * appears among the returned purchases. OnEnter copies the FsmString array into a plain string
 * array, attaches both handlers and starts the query. On success it scans the purchases for a
 * matching product id; one of purchased, not purchased or fail is sent, then the action finishes.
 */
using HutongGames.PlayMaker;
using Prime31;
using  System.Collections.Generic;
namespace HutongGames.PlayMaker.Actions
{
    ///--------------------------------------------------------------------------------------------------------------------------
    /// <summary>
    /// Prime31 Google IAP Purchased Check - finds out if a product has been purchased
    /// </summary>
	[ActionCategory("Welmevia Actions - Android")]
	[Tooltip("Prime31 Google IAP Purchased Check - finds out if a product has been purchased")]
	public class Prime31GoogleIapPurchasedCheck : FsmStateAction
	{
        [RequiredField]
        public FsmString googlePlayIAPToQuery;

        [RequiredField]
        public FsmString[] googlePlaySkus;
		[RequiredField]
		public FsmEvent purchasedEvent;
		[RequiredField]
		public FsmEvent notpurchasedEvent;
		[RequiredField]
		public FsmEvent failEvent;

		public override void OnEnter()
		{
			GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
			GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
			
			// The array has the same length as the configured list, so an empty list sends an
			// empty query.
			string[] skus = new string[googlePlaySkus.Length];
			for (int i = 0; i < googlePlaySkus.Length; i++){
				skus[i]= googlePlaySkus[i].Value;
			}

			GoogleIAB.queryInventory(skus);
		}
		
		private void queryInventorySucceededEvent(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
		{
			// remove the event handlers
			GoogleIABManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
			GoogleIABManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;

						for (var i = 0; i < purchases.Count; i++)
						{
							// For example, querying "coins" with purchases ["gems", "coins"]
							// matches at index 1, sends purchasedEvent and returns, so
							// notpurchasedEvent is skipped. An empty purchase list falls through
							// to not purchased.
							if (purchases[i].productId == googlePlayIAPToQuery.Value) {
								Fsm.Event(purchasedEvent);
								Finish ();
								return;
							}
						}
						Fsm.Event(notpurchasedEvent);
		Finish();
		}
	

		private void queryInventoryFailedEvent(string error)
		{
			// remove the event handlers
			GoogleIABManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
			GoogleIABManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
			
			Fsm.Event(failEvent);
			Finish();
		}

	}
}

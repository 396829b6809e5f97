/*
 * Looks up Google Play prices for a list of product ids and writes each price into the matching
 * slot of storePriceInfo. OnEnter subscribes to the inventory events, marks every slot "none"
 * while copying the ids into a plain array, then starts the query. The success handler matches the
 * returned SKUs to ids by index and picks the outcome event. Both handlers unhook both events
 * first.
 */
using UnityEngine;
using System.Collections.Generic;
using Prime31;

namespace HutongGames.PlayMaker.Actions
{
    [ActionCategory("Welmevia Actions - Cross Platform"),Tooltip("Prime31 Storekit and Google IAP Price Query")]
	public class Prime31StorekitGoogleIapPriceQuery : FsmStateAction
	{
        [RequiredField]
        public FsmString[] iosIapSkus;
        [RequiredField]
        public FsmString[] googlePlaySkus;
        [RequiredField]
        public FsmString[] storePriceInfo;
        [RequiredField]
        public FsmEvent successEvent;
        [RequiredField]
        public FsmEvent failEvent;

		public Prime31StorekitGoogleIapPriceQuery()
		{
		}

		public override void OnEnter()
		{
            GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
            GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
            // The same index writes into storePriceInfo, so it must be at least as long as
            // googlePlaySkus or this loop throws.
            string[] tempSkusGoogle = new string[googlePlaySkus.Length];
            for(int i = 0; i < googlePlaySkus.Length; i++)
            {
                tempSkusGoogle[i] = googlePlaySkus[i].Value;
                // Resetting a slot to "none" stops a price from an earlier run from surviving when
                // this query returns nothing for that id.
                storePriceInfo[i].Value = "none";
            }
            GoogleIAB.queryInventory( tempSkusGoogle );
		}

        void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
        {
            GoogleIABManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
            GoogleIABManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;

            foreach(GoogleSkuInfo s in skus )
            {
                for(int i = 0; i < googlePlaySkus.Length; i++)
                {
                    // Ids are compared exactly, so an id listed twice gets the same price in both
                    // of its slots.
                    if(s.productId == googlePlaySkus[i].Value)
                    {
                        storePriceInfo[i].Value = s.price;
                    }
                }
            }
            // Only the first slot decides. Example: with ids [a, b], a priced and b unpriced still
            // sends successEvent, while b priced and a unpriced sends failEvent. An empty SKU list
            // also fails.
            if( storePriceInfo[0].Value == "none" || skus.Count == 0 )
            {
                Fsm.Event(failEvent);
                Finish();
            }
            else
            {
                Fsm.Event(successEvent);
                Finish();
            }
        }

        void queryInventoryFailedEvent( string error )
        {
            GoogleIABManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
            GoogleIABManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
            Fsm.Event(failEvent);
            Finish();
        }
	}
}

/*
 * Shows a Chartboost interstitial on Android through Prime31 and routes the outcome into the FSM.
 * OnEnter subscribes to the finish and cache-failure events before requesting the ad, and the
 * action stays active until one of them fires. That handler detaches both handlers, sends
 * successEvent or failEvent, then finishes.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Welmevia Actions - Cross Platform"),Tooltip("Prime31 Chartboost Show Interstitial")]
	public class Prime31ChartboostShowInterstitial : FsmStateAction
	{
		[RequiredField]
		public FsmEvent successEvent;
		[RequiredField]
		public FsmEvent failEvent;

		public Prime31ChartboostShowInterstitial()
		{
		}

		public override void OnEnter()
		{
			Prime31.ChartboostAndroidManager.didFinishInterstitialEvent += didFinishInterstitialEvent;
			Prime31.ChartboostAndroidManager.didFailToCacheInterstitialEvent += didFailToLoadInterstitialEvent;
			// The location name is fixed here rather than taken from a field.
			Prime31.ChartboostAndroid.showInterstitial("ItemStore");
		}

		void didFinishInterstitialEvent(string location, string reason)
		{
			Prime31.ChartboostAndroidManager.didFinishInterstitialEvent -= didFinishInterstitialEvent;
			Prime31.ChartboostAndroidManager.didFailToCacheInterstitialEvent -= didFailToLoadInterstitialEvent;
			Fsm.Event(successEvent);
			Finish();
		}

		void didFailToLoadInterstitialEvent(string location, string error)
		{
			Prime31.ChartboostAndroidManager.didFinishInterstitialEvent -= didFinishInterstitialEvent;
			Prime31.ChartboostAndroidManager.didFailToCacheInterstitialEvent -= didFailToLoadInterstitialEvent;
			Fsm.Event(failEvent);
			Finish();
		}
		
	}
}

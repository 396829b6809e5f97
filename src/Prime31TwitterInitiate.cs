/*
 * Initializes the Prime31 Twitter plugin on Android with the consumer key, secret and callback
 * scheme. It then waits for TwitterManager's initialized event before sending successEvent and
 * finishing. With no failure path, the action stays active until that event arrives.
 */
using UnityEngine;
using Prime31;
namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Welmevia Actions - Cross Platform"),Tooltip("Prime31 Twitter Initiate")]
	public class Prime31TwitterInitiate : FsmStateAction
	{
		[RequiredField]
		public FsmString consumerKey;
		[RequiredField]
		public FsmString consumerSecret;
		/// <summary>
		/// The default comes through FsmString's implicit conversion from string.
		/// </summary>
		[RequiredField]
		public FsmString callbackUrlScheme = "twitterplugin";
		[RequiredField]
		public FsmEvent successEvent;
		public Prime31TwitterInitiate ()
		{
		}
		public override void OnEnter ()
		{
			TwitterManager.twitterInitializedEvent += twitterInitializedEvent;
			TwitterAndroid.init( consumerKey.Value, consumerSecret.Value, callbackUrlScheme.Value );
		}
		
		void twitterInitializedEvent()
		{
			TwitterManager.twitterInitializedEvent -= twitterInitializedEvent;
			Fsm.Event(successEvent);
			Finish();
		}
	}
}

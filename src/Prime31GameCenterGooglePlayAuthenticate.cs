/*
 * Signs the player in to Google Play Games through Prime31 and reports the outcome to the FSM.
 * OnEnter wires both GPGManager authentication events before calling authenticate, and the action
 * stays running until one reply arrives. Each handler unhooks both events, so a later sign-in
 * elsewhere cannot fire this instance again, then sends successEvent or failEvent and finishes.
 */
using UnityEngine;
using Prime31;
namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Welmevia Actions - Cross Platform"),Tooltip("Prime31 Game Center and Google Play Authenticate")]
	public class Prime31GameCenterGooglePlayAuthenticate : FsmStateAction
	{
		[RequiredField]
		public FsmEvent successEvent;
		[RequiredField]
		public FsmEvent failEvent;
		
		public Prime31GameCenterGooglePlayAuthenticate ()
		{
		}
		
		public override void OnEnter ()
		{
			GPGManager.authenticationSucceededEvent += authenticationSucceededEvent;
			GPGManager.authenticationFailedEvent += authenticationFailedEvent;
			PlayGameServices.authenticate();
		}

		
		void authenticationSucceededEvent( string param )
		{
			GPGManager.authenticationSucceededEvent -= authenticationSucceededEvent;
			GPGManager.authenticationFailedEvent -= authenticationFailedEvent;
			Fsm.Event(successEvent);
			Finish();
		}
		
		
		void authenticationFailedEvent( string error )
		{
			GPGManager.authenticationSucceededEvent -= authenticationSucceededEvent;
			GPGManager.authenticationFailedEvent -= authenticationFailedEvent;
			Fsm.Event(failEvent);
			Finish();
		}

	}
}

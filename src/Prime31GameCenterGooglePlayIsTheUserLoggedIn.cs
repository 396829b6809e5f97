/*
 * Checks synchronously whether Google Play Games reports the player as signed in. It sends
 * successEvent if so and failEvent otherwise, then finishes in the same frame.
 */
using UnityEngine;
using Prime31;
namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Welmevia Actions - Cross Platform"),Tooltip("Prime31 Game Center and Google Play Is The User Logged In")]
	public class Prime31GameCenterGooglePlayIsTheUserLoggedIn : FsmStateAction
	{
		[RequiredField]
		public FsmEvent successEvent;
		[RequiredField]
		public FsmEvent failEvent;
		public Prime31GameCenterGooglePlayIsTheUserLoggedIn ()
		{
		}
		public override void OnEnter ()
		{

			if( PlayGameServices.isSignedIn() )
			{
				Fsm.Event(successEvent);
				Finish();
			}
			else
			{
				Fsm.Event(failEvent);
				Finish();
			}
		}
	}
}

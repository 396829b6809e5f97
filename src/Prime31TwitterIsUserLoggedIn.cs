/*
 * Asks the Prime31 Twitter plugin whether a user is logged in, sends successEvent or failEvent to
 * match, and finishes in the same frame.
 */
using UnityEngine;
using Prime31;
namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Welmevia Actions - Cross Platform"),Tooltip("Prime31 Twitter Is User Logged in")]
	public class Prime31TwitterIsUserLoggedIn : FsmStateAction
	{
		[RequiredField]
		public FsmEvent successEvent;
		[RequiredField]
		public FsmEvent failEvent;

		public Prime31TwitterIsUserLoggedIn ()
		{
		}
		public override void OnEnter ()
		{
			if( TwitterAndroid.isLoggedIn() )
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

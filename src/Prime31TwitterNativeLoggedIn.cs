/*
 * Sends failEvent and finishes on entry without checking any account, so the FSM always takes the
 * not-logged-in branch from this action.
 */
using UnityEngine;
using Prime31;
namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Welmevia Actions - iOS"),Tooltip("Prime31 Twitter Is User Logged In To Allow Native Tweet Sheet")]
	public class Prime31TwitterNativeLoggedIn : FsmStateAction
	{
		[RequiredField]
		public FsmEvent successEvent;
		[RequiredField]
		public FsmEvent failEvent;

		public Prime31TwitterNativeLoggedIn ()
		{
		}
		public override void OnEnter ()
		{
			Fsm.Event(failEvent);
			Finish();
		}
	}
}

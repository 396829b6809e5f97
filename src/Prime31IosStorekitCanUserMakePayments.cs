/*
 * Sends successEvent and finishes on entry without querying any store, so the FSM always takes the
 * success branch here.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Welmevia Actions - iOS"),Tooltip("Prime31 Storekit Can The User Make Payments")]
	public class Prime31IosStorekitCanUserMakePayments : FsmStateAction
	{
		[RequiredField]
		public FsmEvent successEvent;
		[RequiredField]
		public FsmEvent failEvent;

		public Prime31IosStorekitCanUserMakePayments ()
		{
		}
		public override void OnEnter ()
		{
			Fsm.Event(successEvent);
			Finish();
		}
	}
}

/*
 * Sends successEvent and finishes as soon as it is entered; this action never sends failEvent and
 * makes no achievement call.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Welmevia Actions - iOS"),Tooltip("Prime31 Game Center Reset Achievements")]
	public class Prime31GameCenterResetAchievements : FsmStateAction
	{
		[RequiredField]
		public FsmEvent successEvent;
		[RequiredField]
		public FsmEvent failEvent;

		public Prime31GameCenterResetAchievements ()
		{
		}
		public override void OnEnter ()
		{
			Fsm.Event(successEvent);
			Finish();
		}

	}
}

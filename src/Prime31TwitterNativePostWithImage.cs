/*
 * Sends successEvent and finishes on entry without posting twitterMessage or reading any image, so
 * this action never raises failEvent.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Welmevia Actions - iOS"),Tooltip("Prime31 Twitter Native Post With Image")]
	public class Prime31TwitterNativePostWithImage : FsmStateAction
	{
		[RequiredField]
		public FsmString twitterMessage;
		[RequiredField]
		public FsmEvent successEvent;
		[RequiredField]
		public FsmEvent failEvent;
		
		public Prime31TwitterNativePostWithImage ()
		{
			
		}
		public override void OnEnter ()
		{
			Fsm.Event(successEvent);
			Finish();
			return;
		}
	}
}

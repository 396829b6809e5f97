/*
 * Plays a Vungle ad and, when it finishes, writes the time watched, the total length and the
 * watched fraction into FSM floats, then sends vungleAdDismissed and finishes. The handler is
 * stored in a local delegate so it can unsubscribe itself on its first call.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Welmevia Actions - Cross Platform"),Tooltip("Plays a Vungle video ad and returns how much of the video was watched")]
	public class VunglePlayVideo : FsmStateAction
	{
		[RequiredField, Tooltip("When the video ends")]
		public FsmEvent vungleAdDismissed;
		[RequiredField]
		public FsmFloat dismissedWatched;
		[RequiredField]
		public FsmFloat dismissedDuration;
		[RequiredField]
		public FsmFloat percentageWatched;
		[RequiredField]
		public FsmBool overNinetyPercent;

		public override void Reset ()
		{
		}
		public override void OnEnter ()
		{
			// These are cleared so values from an earlier play do not carry over.
			// percentageWatched is not cleared and keeps its old value until the handler runs.
			dismissedWatched.Value = 0;
			dismissedDuration.Value = 0;
			overNinetyPercent.Value = false;
			System.Action<AdFinishedEventArgs> adFinished = null;
			Vungle.onAdFinishedEvent += adFinished = ( args ) => {
				Vungle.onAdFinishedEvent -= adFinished;
				dismissedWatched.Value = (float)args.TimeWatched;
				dismissedDuration.Value = (float)args.TotalDuration;
				percentageWatched.Value =  (float)(args.TimeWatched / args.TotalDuration);
				// Example: 28.5 of 30 seconds gives 0.95 and sets the flag, while 18 of 30 gives
				// 0.6 and leaves it false.
				if( ( args.TimeWatched / args.TotalDuration ) > .9 )
				{
					overNinetyPercent.Value = true;
				}
				Fsm.Event(vungleAdDismissed);
				Finish();
			};
			Vungle.playAd(true, "user-tag");
		}
	}
}

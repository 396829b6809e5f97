/*
 * A PlayMaker action whose OnEnter only finishes, so neither Twitter link field is read and no
 * event is sent.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Welmevia Actions - iOS"),Tooltip("Prime31 Open Twitter Page")]
	public class Prime31OpenTwitterPage : FsmStateAction
	{
		[RequiredField]
		public FsmString twitterAppLink;
		[RequiredField]
		public FsmString twitterSafariLink;

		public Prime31OpenTwitterPage ()
		{
		}
		public override void OnEnter ()
		{
			Finish();
		}
	}
}

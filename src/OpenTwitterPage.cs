/*
 * A PlayMaker action that finishes the moment it is entered, without reading either Twitter link
 * field or sending any event.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Welmevia Actions - iOS"),Tooltip("Open Twitter Page")]
	public class OpenTwitterPage : FsmStateAction
	{
		[RequiredField]
		public FsmString twitterAppLink;
		[RequiredField]
		public FsmString twitterSafariLink;

		public OpenTwitterPage ()
		{
		}
		public override void OnEnter ()
		{
			Finish();
		}
	}
}

/*
 * A PlayMaker action that finishes immediately on entry, reading neither Facebook link field and
 * sending no event.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Welmevia Actions - iOS"),Tooltip("Prime31 Open Facebook Page")]
	public class Prime31OpenFacebookPage : FsmStateAction
	{
		[RequiredField]
		public FsmString fbAppLink;
		[RequiredField]
		public FsmString fbSafariLink;
		
		public Prime31OpenFacebookPage ()
		{
		}
		public override void OnEnter ()
		{
			Finish();
		}
	}
}

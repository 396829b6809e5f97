/*
 * A PlayMaker action that finishes as soon as it is entered, without reading either link field or
 * sending an event.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Welmevia Actions - iOS"),Tooltip("Open Facebook Page")]
	public class OpenFacebookPage : FsmStateAction
	{
		[RequiredField]
		public FsmString fbAppLink;
		[RequiredField]
		public FsmString fbSafariLink;
		
		public OpenFacebookPage ()
		{
		}
		public override void OnEnter ()
		{
			Finish();
		}
	}
}

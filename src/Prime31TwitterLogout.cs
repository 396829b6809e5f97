/*
 * Logs the current user out of the Prime31 Twitter plugin on Android and finishes at once, sending
 * no event.
 */
using UnityEngine;
using Prime31;
namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Welmevia Actions - Cross Platform"),Tooltip("Prime31 Twitter Logout")]
	public class Prime31TwitterLogout : FsmStateAction
	{
		
		public Prime31TwitterLogout ()
		{
		}
		
		public override void OnEnter ()
		{
			TwitterAndroid.logout();
			Finish();
		}
	}
}

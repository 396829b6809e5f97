/*
 * Initializes the Vungle SDK with the Android and iOS app ids from FSM strings, passes an empty
 * string as the third argument, and finishes without waiting for any callback.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Welmevia Actions - Cross Platform"),Tooltip("Initializes Vungle with App IDs for Apple and Android")]
	public class VungleInitialise : FsmStateAction
	{
		[RequiredField]
		public FsmString androidAppId;
		[RequiredField]
		public FsmString iosAppId;
		
		public VungleInitialise ()
		{
		}
		
		public override void OnEnter ()
		{
			Vungle.init(androidAppId.Value, iosAppId.Value, string.Empty);
			Finish();
		}
	}
}

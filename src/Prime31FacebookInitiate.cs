/*
 * Initializes the Prime31 Facebook Android plugin with true and finishes in the same frame,
 * without waiting for any callback.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Welmevia Actions - Cross Platform"),Tooltip("Prime31 Facebook Initiate")]
	public class Prime31FacebookInitiate : FsmStateAction
	{
		public Prime31FacebookInitiate ()
		{
		}

		public override void OnEnter ()
		{
			Prime31.FacebookAndroid.init(true);
			Finish();
		}
	}
}

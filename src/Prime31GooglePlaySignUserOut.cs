/*
 * Signs the current player out of Google Play Games and finishes right away, without waiting for
 * or reporting any result of the sign-out.
 */
using HutongGames.PlayMaker;
using Prime31;

namespace HutongGames.PlayMaker.Actions
{
    ///--------------------------------------------------------------------------------------------------------------------------
    /// <summary>
    /// Welmevia Actions> Prime31 - Sign User Out
    /// </summary>
	[ActionCategory("Welmevia Actions - Android")]
	[Tooltip("Prime31 Google Play Sign User Out")]
	public class Prime31GooglePlaySignUserOut : FsmStateAction
	{
		public override void OnEnter()
		{
			PlayGameServices.signOut();
			Finish();
		}
    }
}

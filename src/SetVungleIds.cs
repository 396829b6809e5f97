/*
 * Copies the iOS and Android id values into their target FSM string variables and finishes in the
 * same frame. Both copies happen on every platform.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Welmevia Actions - Cross Platform"),Tooltip("Set Vungle IDs")]
	public class SetVungleIds : FsmStateAction
	{
		[RequiredField]
		public FsmString iosIdVariable;
		[RequiredField]
		public FsmString iosIdValue;
		[RequiredField]
		public FsmString androidIdVariable;
		[RequiredField]
		public FsmString androidIdValue;
		public SetVungleIds ()
		{
		}
		public override void OnEnter ()
		{
			iosIdVariable.Value = iosIdValue.Value;
			androidIdVariable.Value = androidIdValue.Value;
			Finish();
		}
	}
}

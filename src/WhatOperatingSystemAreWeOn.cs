using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Welmevia Actions - Cross Platform"),Tooltip("What OS Are We On?")]
	public class WhatOperatingSystemAreWeOn : FsmStateAction
	{
		public FsmBool EditorEnvironment;
		public FsmBool AndroidEnvironment;
		public FsmBool IosEnvironment;

		public WhatOperatingSystemAreWeOn()
		{
		}

		public override void OnEnter()
		{

			EditorEnvironment.Value = false;
			AndroidEnvironment.Value = false;
			IosEnvironment.Value = false;

			AndroidEnvironment.Value = true;

			Finish();
		}

	}
}

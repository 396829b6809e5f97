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

#if UNITY_EDITOR
			EditorEnvironment.Value = true;
#elif UNITY_IOS
			IosEnvironment.Value = true;
#else
			AndroidEnvironment.Value = true;
#endif

			Finish();
		}

	}
}

using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Welmevia Actions - Cross Platform"),Tooltip("Strings for platforms, change a variable based on the platform")]
	public class StringsForPlatforms : FsmStateAction
	{
		[RequiredField]
		public FsmString stringToUse;
		[RequiredField]
		public FsmString editorString;
		[RequiredField]
		public FsmString iosString;
		[RequiredField]
		public FsmString androidString;
		
		public StringsForPlatforms()
		{
		}
		
		public override void OnEnter()
		{
#if UNITY_EDITOR
			stringToUse.Value = editorString.Value;
#elif UNITY_IOS
			stringToUse.Value = iosString.Value;
#else
			stringToUse.Value = androidString.Value;
#endif
			Finish();
		}
	}
}

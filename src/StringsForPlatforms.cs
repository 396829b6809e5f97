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
			stringToUse.Value = androidString.Value;
			Finish();
		}
	}
}

/*
 * Checks whether twitterimage.png exists in Unity's persistent data folder, the same name the save
 * and post image actions use. It sends successEvent if the file exists and failEvent if not,
 * finishing in the same frame.
 */
using UnityEngine;
using System.IO;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Welmevia Actions - Cross Platform"),Tooltip("Prime31 Twitter Image Exists")]
	public class Prime31TwitterImageExists : FsmStateAction
	{
		
		[RequiredField]
		public FsmEvent successEvent;
		[RequiredField]
		public FsmEvent failEvent;
		
		public Prime31TwitterImageExists ()
		{
			
		}
		
		public override void OnEnter ()
		{
			string filePath = Application.persistentDataPath + "/twitterimage.png";
			
			if( !File.Exists( filePath ) )
			{
				Fsm.Event(failEvent);
				Finish();
				return;
			}
			else
			{
				Fsm.Event(successEvent);
				Finish();
				return;
			}
		}
	}
}

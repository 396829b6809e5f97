/*
 * Posts twitterMessage with the bytes of twitterimage.png from the persistent data folder through
 * the Prime31 Android Twitter plugin. A missing file means nothing is posted. Either way the
 * action finishes at once and sends no event.
 */
using UnityEngine;
using Prime31;
using System.IO;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Welmevia Actions - Cross Platform"),Tooltip("Prime31 Twitter Post With Image")]
	public class Prime31TwitterPostWithImage : FsmStateAction
	{
		[RequiredField,Tooltip("Message for Twitter")]
		public FsmString twitterMessage;

		public Prime31TwitterPostWithImage ()
		{
		}
		public override void OnEnter ()
		{
			string filePath = Application.persistentDataPath + "/twitterimage.png";
			
			if( !File.Exists( filePath ) )
			{
				Finish();
				return;
			}
			else
			{
				byte[] imageToSend = File.ReadAllBytes( filePath );
				TwitterAndroid.postStatusUpdate ( twitterMessage.Value, imageToSend );
				Finish();
				return;
			}
		}
	}
}

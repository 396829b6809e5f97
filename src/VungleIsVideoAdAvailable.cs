/*
 * Asks Vungle once whether an ad is ready and sends adAvailibleEvent or adUnavailableEvent to
 * match. Finish follows either event, so the check does not repeat.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Welmevia Actions - Cross Platform"),Tooltip("Checks If A Vungle Video Ad Is Available")]
	public class VungleIsVideoAdAvailable : FsmStateAction
	{
		[RequiredField]
		public FsmEvent adAvailibleEvent;
		[RequiredField]
		public FsmEvent adUnavailableEvent;
		
		public VungleIsVideoAdAvailable ()
		{
		}
		
		public override void OnEnter ()
		{
			bool isAdAvailable = Vungle.isAdvertAvailable();
			if( isAdAvailable )
			{
				Fsm.Event(adAvailibleEvent);
			}
			else
			{
				Fsm.Event(adUnavailableEvent);
			}
			Finish();
		}
	}
}

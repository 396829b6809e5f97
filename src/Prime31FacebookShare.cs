/*
 * Opens the Facebook share dialog on Android with a link, title, image URL and description taken
 * from FSM strings, then waits for the user's result. Handlers for FacebookManager's success and
 * failure events are attached before the dialog is shown. Whichever one fires detaches both, sends
 * successEvent or failEvent and finishes.
 */
using UnityEngine;
using System.Collections.Generic;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Welmevia Actions - Cross Platform"),Tooltip("Prime31 Facebook Share")]
	public class Prime31FacebookShare : FsmStateAction
	{
		[RequiredField]
		public FsmString fbShareContentURL;
		[RequiredField]
		public FsmString fbShareTitle;
		[RequiredField]
		public FsmString fbShareImageUrl;
		[RequiredField]
		public FsmString fbShareDescription;
		[RequiredField]
		public FsmEvent successEvent;
		[RequiredField]
		public FsmEvent failEvent;

		public Prime31FacebookShare ()
		{
		}

		public override void OnEnter ()
		{
			Prime31.FacebookManager.shareDialogSucceededEvent += shareDialogSucceededEvent;
			Prime31.FacebookManager.shareDialogFailedEvent += shareDialogFailedEvent;
			// The values are read once at entry, so changing the FSM strings while the dialog is
			// open does not change what is shared.
			var parameters = new Dictionary<string,object>() { 
				{ "contentURL", fbShareContentURL.Value },
				{ "title", fbShareTitle.Value },
				{ "imageURL", fbShareImageUrl.Value },
				{ "description", fbShareDescription.Value }
			};
			Prime31.FacebookAndroid.showFacebookShareDialog( parameters );
		}

		void shareDialogSucceededEvent( string postID )
		{
			Prime31.FacebookManager.shareDialogSucceededEvent -= shareDialogSucceededEvent;
			Prime31.FacebookManager.shareDialogFailedEvent -= shareDialogFailedEvent;
			Fsm.Event(successEvent);
			Finish();
		}

		
		/// <summary>
		/// The error object is not inspected, so every failure takes the same failEvent path.
		/// </summary>
		void shareDialogFailedEvent( Prime31.P31Error error )
		{
			Prime31.FacebookManager.shareDialogSucceededEvent -= shareDialogSucceededEvent;
			Prime31.FacebookManager.shareDialogFailedEvent -= shareDialogFailedEvent;
			Fsm.Event(failEvent);
			Finish();
		}

	}
}

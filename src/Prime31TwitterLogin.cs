/*
 * Shows the Twitter login dialog on Android and waits for Prime31's login result. The success and
 * failure handlers are attached before the dialog opens. Whichever fires removes both, so a later
 * login elsewhere cannot retrigger this instance, then sends successEvent or failEvent and
 * finishes. The screen name passed on success is not stored.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Welmevia Actions - Cross Platform"),Tooltip("Prime31 Twitter Login")]
	public class Prime31TwitterLogin : FsmStateAction
	{
		[RequiredField]
		public FsmEvent successEvent;
		[RequiredField]
		public FsmEvent failEvent;

		public Prime31TwitterLogin ()
		{
		}

		public override void OnEnter ()
		{
			Prime31.TwitterManager.loginSucceededEvent += loginSucceededEvent;
			Prime31.TwitterManager.loginFailedEvent += loginFailedEvent;
			Prime31.TwitterAndroid.showLoginDialog(false);
		}

		void loginSucceededEvent( string userscreenname )
		{
			Prime31.TwitterManager.loginSucceededEvent -= loginSucceededEvent;
			Prime31.TwitterManager.loginFailedEvent -= loginFailedEvent;
			Fsm.Event(successEvent);
			Finish();
		}


		void loginFailedEvent( string error )
		{
			Prime31.TwitterManager.loginSucceededEvent -= loginSucceededEvent;
			Prime31.TwitterManager.loginFailedEvent -= loginFailedEvent;
			Fsm.Event(failEvent);
			Finish();
		}

	}
}

/*
 * Tries Google Play Games sign-in without prompting and turns the outcome into one of two
 * state-machine events. The success and failure handlers are attached before the attempt.
 * Whichever fires first detaches both, sends its event and finishes; neither the success parameter
 * nor the error text is passed on.
 */
using HutongGames.PlayMaker;
using Prime31; 

namespace HutongGames.PlayMaker.Actions
{
    ///--------------------------------------------------------------------------------------------------------------------------
    /// <summary>
    /// Prime31 Google Play Authenticate Silent - no user interaction if possible 
    /// </summary>
	[ActionCategory("Welmevia Actions - Android")]
	[Tooltip("Prime31 Google Play Authenticate Silent - no user interaction if possible")]
	public class Prime31GooglePlayAuthenticateSilent : FsmStateAction
	{
		[RequiredField]
		public FsmEvent successEvent;
		
		[RequiredField]
		public FsmEvent failEvent;

		public override void OnEnter()
		{
			GPGManager.authenticationSucceededEvent += authenticationSucceededEvent;
			GPGManager.authenticationFailedEvent += authenticationFailedEvent;
	
			// Finish is not called here; the state waits for one of the two callbacks below.
			PlayGameServices.attemptSilentAuthentication();
		}

		private void authenticationSucceededEvent(string param)
		{
			// remove the event handlers
			GPGManager.authenticationSucceededEvent -= authenticationSucceededEvent;
			GPGManager.authenticationFailedEvent -= authenticationFailedEvent;
			
			Fsm.Event(successEvent);
			Finish();
		}
		
		private void authenticationFailedEvent(string error)
		{
			// remove the event handlers
			GPGManager.authenticationSucceededEvent -= authenticationSucceededEvent;
			GPGManager.authenticationFailedEvent -= authenticationFailedEvent;

			Fsm.Event(failEvent);
			Finish();
		}
	
    }
}

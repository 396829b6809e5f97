/*
 * Unlocks a Google Play Games achievement by its Android id and turns the asynchronous reply into
 * an FSM event. Both GPGManager handlers are attached before unlockAchievement is called, and the
 * action stays running in the meantime. Whichever handler fires removes both, sends successEvent
 * or failEvent and finishes.
 */
using UnityEngine;
using Prime31;
namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Welmevia Actions - Cross Platform"),Tooltip("Prime31 Game Center and Google Play Unlock Achievement")]
	public class Prime31GameCenterGooglePlayUnlockAchievement : FsmStateAction
	{
		[RequiredField]
		public FsmString androidId;
		[RequiredField]
		public FsmString iosId;
		[RequiredField]
		public FsmFloat iosPercentage;
		[RequiredField]
		public FsmEvent successEvent;
		[RequiredField]
		public FsmEvent failEvent;
		
		public Prime31GameCenterGooglePlayUnlockAchievement ()
		{
		}
		
		public override void OnEnter ()
		{
			GPGManager.unlockAchievementFailedEvent += unlockAchievementFailedEvent;
			GPGManager.unlockAchievementSucceededEvent += unlockAchievementSucceededEvent;
			PlayGameServices.unlockAchievement( androidId.Value, true );
		}

		
		/// <summary>
		/// newlyUnlocked is ignored, so an achievement that was already unlocked still takes the
		/// successEvent path.
		/// </summary>
		void unlockAchievementSucceededEvent( string achievementId, bool newlyUnlocked )
		{
			GPGManager.unlockAchievementFailedEvent -= unlockAchievementFailedEvent;
			GPGManager.unlockAchievementSucceededEvent -= unlockAchievementSucceededEvent;
			Fsm.Event(successEvent);
			Finish();
		}
		
		
		/// <summary>
		/// The error text is not examined, and every failure goes to failEvent.
		/// </summary>
		void unlockAchievementFailedEvent( string achievementId, string error )
		{
			GPGManager.unlockAchievementFailedEvent -= unlockAchievementFailedEvent;
			GPGManager.unlockAchievementSucceededEvent -= unlockAchievementSucceededEvent;
			Fsm.Event(failEvent);
			Finish();
		}
	}
}

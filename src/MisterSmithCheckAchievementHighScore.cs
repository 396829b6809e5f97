/*
 * Unlocks a Google Play Games achievement only when the current story and page match the
 * achievement's story and page and the player's score has reached the threshold. On a match,
 * OnEnter attaches both GPGManager handlers before calling unlockAchievement, so the reply cannot
 * arrive unheard. Whichever handler fires first detaches both and finishes. With no match the
 * action finishes at once, and neither path sends an FSM event.
 */
using UnityEngine;
using Prime31;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Welmevia Actions - Mister Smith"),Tooltip("Mister Smith Check An Achievement with High Score")]
	public class MisterSmithCheckAchievementHighScore : FsmStateAction
	{
		[RequiredField]
		public FsmInt currentStory;
		[RequiredField]
		public FsmInt currentPage;
		[RequiredField]
		public FsmInt playerScore;
		[RequiredField]
		public FsmInt achievementStory;
		[RequiredField]
		public FsmInt achievementPage;
		[RequiredField]
		public FsmInt highScoreNeeded;
		[RequiredField]
		public FsmString IosAchievementID;
		[RequiredField]
		public FsmString androidAchievementID;
		
		public MisterSmithCheckAchievementHighScore ()
		{
		}
		
		
		public override void OnEnter ()
		{
			// The score test uses >=, so a score equal to highScoreNeeded counts. Example: story
			// 2, page 5 and score 100 against story 2, page 5 and 100 needed unlocks, while a
			// score of 99 finishes at once.
			if( currentStory.Value == achievementStory.Value &&
			   currentPage.Value == achievementPage.Value &&
			   playerScore.Value >= highScoreNeeded.Value )
			{
				GPGManager.unlockAchievementFailedEvent += unlockAchievementFailedEvent;
				GPGManager.unlockAchievementSucceededEvent += unlockAchievementSucceededEvent;
				PlayGameServices.unlockAchievement( androidAchievementID.Value, true );
			}
			else		
			{
				Finish();
			}
		}
		
		
		void unlockAchievementSucceededEvent( string achievementId, bool newlyUnlocked )
		{
			// The events are static, so removing both handlers stops later unlocks from other
			// actions re-entering this finished instance.
			GPGManager.unlockAchievementFailedEvent -= unlockAchievementFailedEvent;
			GPGManager.unlockAchievementSucceededEvent -= unlockAchievementSucceededEvent;
			Finish();
		}
		
		
		void unlockAchievementFailedEvent( string achievementId, string error )
		{
			GPGManager.unlockAchievementFailedEvent -= unlockAchievementFailedEvent;
			GPGManager.unlockAchievementSucceededEvent -= unlockAchievementSucceededEvent;
			Finish();
		}
	}
}

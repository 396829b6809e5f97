/*
 * A PlayMaker action with no fields whose OnEnter only finishes, so entering it does nothing
 * beyond completing.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Welmevia Actions - iOS"),Tooltip("Prime31 Game Center Show Acehievement Banner")]
	public class Prime31GameCenterShowAchievementBanner : FsmStateAction
	{
		public Prime31GameCenterShowAchievementBanner ()
		{
		}
		public override void OnEnter ()
		{
			Finish();
		}

	}
}

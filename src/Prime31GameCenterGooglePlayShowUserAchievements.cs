/*
 * Opens the Google Play Games achievements overlay and finishes right away, so the FSM moves on
 * while the overlay is still showing.
 */
using UnityEngine;
using Prime31;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Welmevia Actions - Cross Platform"),Tooltip("Prime31 Game Center and Google Play Show User Achievements - this is a screen overlay showing all achievements")]
	public class Prime31GameCenterGooglePlayShowUserAchievements : FsmStateAction
	{
		public Prime31GameCenterGooglePlayShowUserAchievements ()
		{
		}

		public override void OnEnter ()
		{
			PlayGameServices.showAchievements();
			Finish();
		}

	}
}

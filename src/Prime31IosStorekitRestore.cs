/*
 * Sends successEvent and finishes on entry without querying any store. OnUpdate has an empty body,
 * so nothing happens per frame.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
    [ActionCategory("Welmevia Actions - iOS"),Tooltip("Prime31 Storekit Restore")]
	public class Prime31IosStorekitRestore : FsmStateAction
	{
        [RequiredField]
        public FsmString iapToRestore;
        [RequiredField]
        public FsmEvent successEvent;
        [RequiredField]
        public FsmEvent failEvent;
        public bool weHaveAPurchase;
        public bool checkFinished;
        public float timeToWait;
        public float timeTimer;

		public Prime31IosStorekitRestore()
		{
		}

		public override void OnEnter()
		{

			Fsm.Event(successEvent);
			Finish();
		}


        public override void OnUpdate()
        {

        }
	}
}

using HutongGames.PlayMaker;

namespace HutongGames.PlayMaker.Actions
{
    ///--------------------------------------------------------------------------------------------------------------------------
    /// <summary>
    /// Operating Systems Events - go somewhere based on the platform
    /// </summary>
    [ActionCategory("Welmevia Actions - Cross Platform")]
    [Tooltip("Operating Systems Events - go somewhere based on the platform")]
    public class OperatingSystemEvents : FsmStateAction
    {
        public FsmEvent EditorEvent;
        public FsmEvent AndroidEvent;
        public FsmEvent IosEvent;

        public override void OnEnter()
        {
            // Sent on entry before Finish, so the transition is requested before the action
            // reports done.
#if UNITY_EDITOR
            Fsm.Event(EditorEvent);
#elif UNITY_IOS
            Fsm.Event(IosEvent);
#else
            Fsm.Event(AndroidEvent);
#endif

            Finish();
        }

    }
}

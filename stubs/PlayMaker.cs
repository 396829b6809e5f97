// Stand-in for PlayMaker (HutongGames.PlayMaker), the Unity plug-in whose FSMs run these actions. Only the
// members the actions use, plus what a host needs: it sets Fsm, calls OnEnter and reads Fsm.LastEvent and
// Finished, as PlayMaker does when it enters a state and takes the transition of the event sent.
using System;
using System.Globalization;

namespace HutongGames.PlayMaker
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActionCategoryAttribute : Attribute
    {
        public ActionCategoryAttribute(string category) { }
    }

    public sealed class TooltipAttribute : Attribute
    {
        public TooltipAttribute(string text) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class RequiredFieldAttribute : Attribute { }

    public class FsmEvent
    {
        public FsmEvent(string name) { Name = name; }
        public string Name { get; }
    }

    public class Fsm
    {
        /// <summary>The event an action sent last, for the host to take its transition.</summary>
        public FsmEvent LastEvent { get; private set; }

        public void Event(FsmEvent fsmEvent) { LastEvent = fsmEvent; }
    }

    /// <summary>An FSM variable: a value that actions read and write and states share.</summary>
    public abstract class FsmVariable<T>
    {
        public T Value { get; set; }

        public override string ToString() { return Convert.ToString(Value, CultureInfo.InvariantCulture); }
    }

    public class FsmString : FsmVariable<string>
    {
        public static implicit operator FsmString(string value) { return new FsmString { Value = value }; }
    }

    public class FsmInt : FsmVariable<int> { }

    public class FsmFloat : FsmVariable<float> { }

    public class FsmBool : FsmVariable<bool> { }

    public class FsmTexture : FsmVariable<UnityEngine.Texture> { }

    public abstract class FsmStateAction
    {
        public Fsm Fsm { get; set; }

        public bool Finished { get; private set; }

        public virtual void Reset() { }

        public virtual void OnEnter() { }

        public virtual void OnUpdate() { }

        public void Finish() { Finished = true; }

        public void LogError(string text) { Console.Error.WriteLine(GetType().Name + ": " + text); }
    }
}

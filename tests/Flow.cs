using System;
using System.IO;
using HutongGames.PlayMaker;
using Xunit;

// The stand-ins keep static state, as the services they stand for do.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays flow lines through the example host, as the game's FSMs play the actions.</summary>
static class Flow
{
    /// <summary>The event the line's action sent; the action must have finished.</summary>
    public static string Sent(string line)
    {
        FsmStateAction action = Host.Run(line);
        Assert.True(action.Finished, line);
        return action.Fsm.LastEvent?.Name;
    }

    public static string Var(string name) { return Host.Variables[name].ToString(); }

    /// <summary>What the action printed, on either stream.</summary>
    public static string Printed(Action action)
    {
        TextWriter output = Console.Out, error = Console.Error;
        var printed = new StringWriter();
        Console.SetOut(printed);
        Console.SetError(printed);
        try { action(); }
        finally { Console.SetOut(output); Console.SetError(error); }
        return printed.ToString();
    }
}

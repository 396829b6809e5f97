// Stand-in for the Vungle video ad SDK. No ads are fetched: once started with an Android app id an ad is
// available, and playing it fires onAdFinishedEvent inside the call, as the viewer closes it.
using System;

public class AdFinishedEventArgs
{
    public double TimeWatched { get; set; }
    public double TotalDuration { get; set; }
}

public static class Vungle
{
    public static Action<AdFinishedEventArgs> onAdFinishedEvent;

    /// <summary>How long the viewer watches, in seconds; null, the whole ad.</summary>
    public static double? secondsWatched;

    private const double adDuration = 30;
    private static bool adAvailable;

    public static void init(string androidAppId, string iosAppId, string windowsAppId)
    {
        adAvailable = !string.IsNullOrEmpty(androidAppId);
    }

    public static bool isAdvertAvailable() { return adAvailable; }

    /// <summary>Plays an available ad; with none, nothing plays and nothing fires, as on a device.</summary>
    public static void playAd(bool incentivized, string user)
    {
        if (!adAvailable)
            return;
        var args = new AdFinishedEventArgs { TotalDuration = adDuration, TimeWatched = secondsWatched ?? adDuration };
        Console.WriteLine("player watches " + args.TimeWatched + " of " + args.TotalDuration + " seconds of a Vungle ad");
        onAdFinishedEvent?.Invoke(args);
    }
}

using HutongGames.PlayMaker;
using HutongGames.PlayMaker.Actions;
using Xunit;
using static Flow;

public class AdTests
{
    [Fact]
    public void ChartboostStartsThenCachesShowsAndUsesUpAnInterstitial()
    {
        Assert.Contains("started for app cb-app", Printed(() => Sent("Prime31ChartboostInitiate androidId=cb-app androidSignature=cb-signature")));
        Assert.Equal("successEvent", Sent("Prime31ChartboostCacheInterstitial"));
        Assert.Equal("interstitialReady", Sent("Prime31ChartboostHaveInterstitial"));
        Assert.Contains("interstitial at ItemStore", Printed(() => Assert.Equal("successEvent", Sent("Prime31ChartboostShowInterstitial"))));
        // The show used up the one cached ad, so the location is empty again.
        Assert.Equal("interstitialNotReady", Sent("Prime31ChartboostHaveInterstitial"));
        Assert.Equal("failEvent", Sent("Prime31ChartboostShowInterstitial"));
    }

    [Fact]
    public void CacheBeforeInitFailsWithItsReasonBoundOrNot()
    {
        // Empty id and signature set the shared Chartboost state back to not started, whatever an
        // earlier test left.
        Sent("Prime31ChartboostInitiate androidId= androidSignature=");
        Assert.Equal("failEvent", Sent("Prime31ChartboostCacheInterstitial failReason=@cacheFailure"));
        Assert.Contains("not started", Var("cacheFailure"));

        // Built without Host, so failReason is left unset and only failEvent is given.
        var unbound = new Prime31ChartboostCacheInterstitial { Fsm = new Fsm(), failEvent = new FsmEvent("failEvent") };
        unbound.OnEnter();
        Assert.Equal("failEvent", unbound.Fsm.LastEvent.Name);
        Assert.Contains("not started", unbound.failReason.Value);
    }

    [Fact]
    public void RewardedVideoCachedThenPlayedEndsInCompleted()
    {
        Sent("Prime31ChartboostInitiate androidId=cb-app androidSignature=cb-signature");
        Assert.Equal("successEvent", Sent("Prime31ChartboostCacheRewardedVideo"));
        Assert.Equal("didCompleteVideo", Sent("Prime31ChartboostPlayRewardedVideo"));
        Assert.Equal("didFinishVideo", Sent("Prime31ChartboostPlayRewardedVideo"));
    }

    [Theory]
    [InlineData(null, "30", "1", "True")]
    [InlineData(15.0, "15", "0.5", "False")]
    public void VungleAdPlaysAndReportsHowMuchWasWatched(double? secondsWatched, string watched, string percentage, string overNinety)
    {
        Sent("VungleInitialise androidAppId=vungle-app");
        Assert.Equal("adAvailibleEvent", Sent("VungleIsVideoAdAvailable"));
        // secondsWatched is static, so the finally puts it back to null for the other tests.
        Vungle.secondsWatched = secondsWatched;
        try
        {
            Assert.Equal("vungleAdDismissed", Sent("VunglePlayVideo dismissedWatched=@watched dismissedDuration=@duration percentageWatched=@percentage overNinetyPercent=@overNinety"));
            // This second play binds no variables, so @watched and the others must keep the first
            // play's values.
            Vungle.secondsWatched = 3;
            Sent("VunglePlayVideo");
        }
        finally { Vungle.secondsWatched = null; }
        // With 15 of 30 seconds watched, the percentage is 0.5, which is not over ninety.
        Assert.Equal(new[] { watched, "30", percentage, overNinety }, new[] { Var("watched"), Var("duration"), Var("percentage"), Var("overNinety") });
    }
}

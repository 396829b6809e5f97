/*
 * Exercises the store, sign-in and sharing actions against static state on GoogleIAB,
 * PlayGameServices, TwitterAndroid and FacebookAndroid, reading results from returned event names,
 * variables and printed output. xUnit builds a new instance for every test, so the constructor
 * sets up a store listing gold at €1.99 and silver at €0.99 each time. Ruby is never listed, so it
 * serves as the unknown sku. Because the flags are static, each test that depends on one (billing
 * key, sign-in, initialised, paymentAccepted) sets it itself instead of relying on test order.
 */
using System.IO;
using Prime31;
using UnityEngine;
using Xunit;
using static Flow;

public class StoreAndSignInTests
{
    public StoreAndSignInTests()
    {
        Host.Run("store gold=€1.99 silver=€0.99");
    }

    [Fact]
    public void BillingStartsOnlyWithAKey()
    {
        // An empty applicencekey fails, and a non-empty key succeeds.
        Assert.Equal("failEvent", Sent("Prime31GoogleBillingInitialize applicencekey="));
        Assert.Equal("successEvent", Sent("Prime31GoogleBillingInitialize applicencekey=billing-key"));
    }

    [Fact]
    public void PricesLandInTheirSlotsAndAnUnknownFirstSkuFails()
    {
        Sent("Prime31GoogleBillingInitialize applicencekey=billing-key");
        // Skus and variable slots pair by position. The unknown ruby writes none into its slot,
        // and the query still succeeds because the first sku is known.
        Assert.Equal("successEvent", Sent("Prime31StorekitGoogleIapPriceQuery googlePlaySkus=gold,ruby,silver storePriceInfo=@goldPrice,@rubyPrice,@silverPrice"));
        Assert.Equal(new[] { "€1.99", "none", "€0.99" }, new[] { Var("goldPrice"), Var("rubyPrice"), Var("silverPrice") });

        // With ruby first the whole query fails, yet gold's price is still written to the second
        // slot, so a failure does not stop later slots from being filled.
        Assert.Equal("failEvent", Sent("Prime31StorekitGoogleIapPriceQuery googlePlaySkus=ruby,gold storePriceInfo=@firstPrice,@secondPrice"));
        Assert.Equal(new[] { "none", "€1.99" }, new[] { Var("firstPrice"), Var("secondPrice") });
    }

    [Fact]
    public void PurchaseIsUnpaid()
    {
        Sent("Prime31GoogleBillingInitialize applicencekey=billing-key");
        // With paymentAccepted left false the purchase fails, and gold stays unowned.
        Assert.Equal("failEvent", Sent("Prime31StorekitGoogleIapPurchase androidIapToPurchase=gold"));
        Assert.Equal("notpurchasedEvent", Sent("Prime31GoogleIapPurchasedCheck googlePlayIAPToQuery=gold googlePlaySkus=gold"));
    }

    [Fact]
    public void PaidPurchaseIsOwnedUntilConsumed()
    {
        Sent("Prime31GoogleBillingInitialize applicencekey=billing-key");
        // paymentAccepted is static, so it is reset in finally even if the assertion throws.
        GoogleIAB.paymentAccepted = true;
        try { Assert.Equal("successEvent", Sent("Prime31StorekitGoogleIapPurchase androidIapToPurchase=silver")); }
        finally { GoogleIAB.paymentAccepted = false; }
        Assert.Equal("purchasedEvent", Sent("Prime31GoogleIapPurchasedCheck googlePlayIAPToQuery=silver googlePlaySkus=gold,silver"));
        // Consuming removes ownership, so a second consume of the same sku fails and the purchased
        // check then reports notpurchasedEvent.
        Assert.Equal("successEvent", Sent("Prime31GoogleIapConsume iaptoconsume=silver"));
        Assert.Equal("failEvent", Sent("Prime31GoogleIapConsume iaptoconsume=silver"));
        Assert.Equal("notpurchasedEvent", Sent("Prime31GoogleIapPurchasedCheck googlePlayIAPToQuery=silver googlePlaySkus=gold,silver"));
    }

    [Fact]
    public void PlayGamesSignsInSilentlyAgainAndOut()
    {
        // Signing out first matters because sign-in state is static and an earlier test may have
        // left the user signed in.
        Sent("Prime31GooglePlaySignUserOut");
        // Silent sign-in fails while signed out and succeeds right after an interactive
        // authenticate.
        Assert.Equal("failEvent", Sent("Prime31GooglePlayAuthenticateSilent"));
        Assert.Equal("successEvent", Sent("Prime31GameCenterGooglePlayAuthenticate"));
        Assert.Equal("successEvent", Sent("Prime31GameCenterGooglePlayIsTheUserLoggedIn"));
        Sent("Prime31GooglePlaySignUserOut");
        Assert.Equal("failEvent", Sent("Prime31GameCenterGooglePlayIsTheUserLoggedIn"));
        Sent("Prime31GameCenterGooglePlayAuthenticate");
        Assert.Equal("successEvent", Sent("Prime31GooglePlayAuthenticateSilent"));
    }

    [Fact]
    public void AchievementsUnlockOnlyWhenSignedInAndAreShown()
    {
        Sent("Prime31GooglePlaySignUserOut");
        Assert.Equal("failEvent", Sent("Prime31GameCenterGooglePlayUnlockAchievement androidId=first-win"));
        Sent("Prime31GameCenterGooglePlayAuthenticate");
        Assert.Equal("successEvent", Sent("Prime31GameCenterGooglePlayUnlockAchievement androidId=first-win"));
        // Showing achievements prints the unlocked ids, so the id unlocked just above appears in
        // the output.
        Assert.Contains("first-win", Printed(() => Sent("Prime31GameCenterGooglePlayShowUserAchievements")));
    }

    [Theory]
    [InlineData(2, 3, 100, false)]
    [InlineData(1, 4, 100, false)]
    [InlineData(1, 3, 99, false)]
    [InlineData(1, 3, 100, true)]
    public void HighScoreUnlocksOnlyOnItsStoryPageAndScore(int story, int page, int score, bool unlocked)
    {
        Sent("Prime31GameCenterGooglePlayAuthenticate");
        // unlocked is static and is cleared so no row sees an id left over from an earlier row.
        PlayGameServices.unlocked.Clear();
        // The check sends no event in any case, so the result is read only from
        // PlayGameServices.unlocked.
        Assert.Null(Sent($"MisterSmithCheckAchievementHighScore currentStory={story} currentPage={page} playerScore={score} achievementStory=1 achievementPage=3 highScoreNeeded=100 androidAchievementID=story-one-star"));
        Assert.Equal(unlocked, PlayGameServices.unlocked.Contains("story-one-star"));
    }

    [Fact]
    public void TwitterLogsInOnlyOnceInitialisedAndOut()
    {
        TwitterAndroid.initialised = false;
        Assert.Equal("failEvent", Sent("Prime31TwitterLogin"));
        Assert.Contains("return to mygame://", Printed(() => Assert.Equal("successEvent", Sent("Prime31TwitterInitiate consumerKey=key consumerSecret=secret callbackUrlScheme=mygame"))));
        Assert.Equal("successEvent", Sent("Prime31TwitterLogin"));
        Assert.Equal("successEvent", Sent("Prime31TwitterIsUserLoggedIn"));
        Sent("Prime31TwitterLogout");
        Assert.Equal("failEvent", Sent("Prime31TwitterIsUserLoggedIn"));
    }

    [Fact]
    public void SavedImageIsTweetedWithTheMessage()
    {
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        Sent("Prime31TwitterInitiate consumerKey=key consumerSecret=secret");
        Sent("Prime31TwitterLogin");
        // Before any image is saved, posting prints no tweet.
        Assert.DoesNotContain("tweeted", Printed(() => Sent("Prime31TwitterPostWithImage twitterMessage=MyScore")));

        Sent("Prime31TwitterSaveImage saveValue=8x8");
        Assert.Equal("successEvent", Sent("Prime31TwitterImageExists"));
        // Printed text is matched only up to "with a", so the rest of the printed line is not
        // pinned.
        Assert.Contains("tweeted \"MyScore\" with a", Printed(() => Sent("Prime31TwitterPostWithImage twitterMessage=MyScore")));
    }

    [Fact]
    public void FacebookSharesOnceInitialised()
    {
        // Resetting the static flag makes the share fail until Initiate runs. Once initialised,
        // the share prints its four fields in the order contentURL, title, imageURL, description.
        FacebookAndroid.initialised = false;
        string share = "Prime31FacebookShare fbShareContentURL=https://game.example fbShareTitle=Title fbShareImageUrl=https://game.example/i.png fbShareDescription=Play";
        Assert.Equal("failEvent", Sent(share));
        Sent("Prime31FacebookInitiate");
        string printed = Printed(() => Assert.Equal("successEvent", Sent(share)));
        Assert.Contains("contentURL=https://game.example, title=Title, imageURL=https://game.example/i.png, description=Play", printed);
    }
}

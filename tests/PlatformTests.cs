/*
 * Checks platform-specific actions as they behave on an Android host. Each test sends an action
 * line through the Flow helpers, then checks what came back: the returned event name, variables
 * read back by name, the URL handed to the browser, or captured console output. Text after the
 * action name is read as name=value fields, and a value starting with @ names a variable the
 * action writes, as the Var assertions show. Tests that change static members of Application or
 * Input set them first, and the Input changes are cleared in finally.
 */
using System.IO;
using System.Linq;
using HutongGames.PlayMaker;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using static Flow;

public class PlatformTests
{
    [Fact]
    public void IdsLandInTheirVariables()
    {
        // IapForIosAndroid sends no event, yet it still writes both ids, which the final assertion
        // reads back.
        Assert.Null(Sent("IapForIosAndroid iosIapVariable=@iosIap iosIapValue=ios.coins androidIapVariable=@androidIap androidIapValue=coins"));
        Sent("SetAndroidBillingId androidIdVariable=@billingKey androidIdValue=key");
        Sent("SetChartboostIds iosIdVariable=@cbIosId iosIdValue=ci iosSignatureVariable=@cbIosSig iosSignatureValue=cs androidIdVariable=@cbId androidIdValue=ai androidSignatureVariable=@cbSig androidSignatureValue=as");
        Sent("SetVungleIds iosIdVariable=@vIos iosIdValue=vi androidIdVariable=@vAndroid androidIdValue=va");

        // Expected values pair with the variable names by position, so for example cbIosSig must
        // hold cs and vAndroid must hold va.
        Assert.Equal(new[] { "ios.coins", "coins", "key", "ci", "cs", "ai", "as", "vi", "va" },
            new[] { "iosIap", "androidIap", "billingKey", "cbIosId", "cbIosSig", "cbId", "cbSig", "vIos", "vAndroid" }.Select(Var));
    }

    [Fact]
    public void AndroidIsChosen()
    {
        // The three flags come back as the strings False or True, and only the Android one is True
        // here.
        Sent("WhatOperatingSystemAreWeOn EditorEnvironment=@editor AndroidEnvironment=@android IosEnvironment=@ios");
        Assert.Equal(new[] { "False", "True", "False" }, new[] { "editor", "android", "ios" }.Select(Var));
        // Both branching actions take the Android path, so StringsForPlatforms writes the
        // androidString value a.
        Assert.Equal("AndroidEvent", Sent("OperatingSystemEvents"));
        Sent("StringsForPlatforms stringToUse=@platformText editorString=e iosString=i androidString=a");
        Assert.Equal("a", Var("platformText"));
    }

    [Fact]
    public void OpenAnUrlHandsTheAndroidLinkToTheBrowser()
    {
        // Only the Android link reaches Application.openedUrl, and the iOS link is ignored on this
        // host.
        Sent("OpenAnUrl androidUrl=https://play.example/game iosUrl=https://apps.example/game");
        Assert.Equal("https://play.example/game", Application.openedUrl);
    }

    /// <summary>
    /// These actions target iOS. On this host each returns either no event (null) or the one event
    /// listed, for example CanUserMakePayments gives successEvent and TwitterNativeLoggedIn gives
    /// failEvent.
    /// </summary>
    [Theory]
    [InlineData("OpenFacebookPage", null)]
    [InlineData("OpenTwitterPage", null)]
    [InlineData("Prime31OpenFacebookPage", null)]
    [InlineData("Prime31OpenTwitterPage", null)]
    [InlineData("Prime31GameCenterResetAchievements", "successEvent")]
    [InlineData("Prime31GameCenterShowAchievementBanner", null)]
    [InlineData("Prime31IosStorekitCanUserMakePayments", "successEvent")]
    [InlineData("Prime31IosStorekitRestore", "successEvent")]
    [InlineData("Prime31TwitterNativeLoggedIn", "failEvent")]
    [InlineData("Prime31TwitterNativePostWithImage", "successEvent")]
    public void IosOnlyActionsFinishAtOnce(string action, string sent)
    {
        Assert.Equal(sent, Sent(action));
    }

    [Fact]
    public void TwitterImageIsSavedAsPngAndFound()
    {
        // A fresh temporary directory keeps an image saved by another test from making ImageExists
        // succeed before this test saves one.
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        Assert.Equal("failEvent", Sent("Prime31TwitterImageExists"));

        // Without saveValue the save throws a null reference. Host.Run returns the action itself,
        // so its FSM's last event (ifError) and its unfinished state can be checked after Printed
        // captures the message.
        FsmStateAction failed = null;
        Assert.Contains("Object reference", Printed(() => failed = Host.Run("Prime31TwitterSaveImage")));
        Assert.Equal("ifError", failed.Fsm.LastEvent.Name);
        Assert.False(failed.Finished);

        // With saveValue given, the save sends no event and writes twitterimage.png under
        // persistentDataPath.
        Assert.Null(Sent("Prime31TwitterSaveImage saveValue=4x2"));
        byte[] png = File.ReadAllBytes(Path.Combine(Application.persistentDataPath, "twitterimage.png"));
        // Only the four-byte PNG signature is compared, not the image content.
        Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, png.Take(4));
        Assert.Equal("successEvent", Sent("Prime31TwitterImageExists"));
    }

    [Fact]
    public void TabMovesDownActivatingTheFieldAndWrapsToTheFirst()
    {
        // Name links down to Email, but Email has no down link, so the second Tab must fall back
        // to the first selected object.
        InputField name = new GameObject("Name").AddComponent<InputField>();
        InputField email = new GameObject("Email").AddComponent<InputField>();
        name.selectOnDown = email;
        EventSystem.current = new GameObject("EventSystem").AddComponent<EventSystem>();
        EventSystem system = EventSystem.current;
        system.firstSelectedGameObject = name.gameObject;
        system.SetSelectedGameObject(name.gameObject, null);
        InputNavigator navigator = system.gameObject.AddComponent<InputNavigator>();
        // Host.Frame delivers a Unity message by name to the navigator, and Start is sent once
        // before any Update.
        void Frame(string message) => Host.Frame(navigator, message);
        Frame("Start");
        // Tab stays in keysDown for every Update below, and the finally clears it so other tests
        // see no key held.
        Input.keysDown.Add(KeyCode.Tab);
        try
        {
            Frame("Update");
            Assert.Same(email.gameObject, system.currentSelectedGameObject);
            Assert.True(email.isFocused);
            Frame("Update");
            Assert.Same(name.gameObject, system.currentSelectedGameObject);
            // With nothing selected, Tab selects the EventSystem's firstSelectedGameObject.
            system.SetSelectedGameObject(null, null);
            Frame("Update");
            Assert.Same(name.gameObject, system.currentSelectedGameObject);
        }
        finally { Input.keysDown.Clear(); }
    }
}

/*
 * Checks Demo's ad flow through one Scene built once by the static constructor. Each test turns
 * typed lines into presses through Press, which captures the console so the ad classes' printed
 * lines can be matched. Static state carries over from test to test, so tests first set the
 * network and press DisableCheckInternetDialog, and coin checks compare with a count read just
 * before.
 */
using System;
using System.IO;
using Xunit;

// The instances, the video and the network are static: the tests share one scene and check changes.
public class DemoTests
{
    static readonly Scene scene;
    static readonly string started;
    static readonly bool dialogAfterStart;

    static DemoTests()
    {
        // The writer is swapped in before the Scene is built, so the lines printed during Awake
        // and Start end up in started.
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        scene = new Scene();
        started = output.ToString();
        // Read straight after Start, before any press can change the dialog.
        dialogAfterStart = scene.demo.CheckNoloadVideoDialog.activeSelf;
    }

    static string Press(params string[] lines)
    {
        // A fresh writer per call keeps only these presses' lines; the console is left pointing at
        // it afterwards.
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        foreach(string line in lines)
        {
            // Each press's status line is written too, so the output mixes ad lines with status
            // lines.
            Console.WriteLine(scene.Press(line));
        }
        return output.ToString();
    }

    [Fact]
    public void StartLoadsTheAdsAndHidesTheBannerAndTheDialog()
    {
        Assert.Matches("(?s)Banner: loaded.*Interstitial: loaded.*Rewarded video: loaded.*Banner: hidden", started);
        Assert.False(dialogAfterStart);
    }

    [Fact]
    public void BannerShowsAndHides()
    {
        Assert.Contains("Banner: shown", Press("showBanner"));
        Assert.Contains("Banner: hidden", Press("hideBanner"));
    }

    [Fact]
    public void ClosedInterstitialIsDestroyedAndANewOneLoaded()
    {
        string output = Press("online", "showIntertitial");
        Assert.Matches("(?s)Interstitial: shown.*Interstitial: closed.*Interstitial: destroyed.*Interstitial: loaded", output);
    }

    [Fact]
    public void EachVideoPaysTheRewardOnce()
    {
        Press("online", "DisableCheckInternetDialog");
        int coins = scene.shop.coins;
        Press("ShowVideo", "ShowVideo");
        // With videoReward 100 and 300 coins before, two videos must leave 500.
        Assert.Equal(coins + 2 * scene.shop.videoReward, scene.shop.coins);
        // A shown video is used up until it loads again, so true here means a reload followed the
        // last show.
        Assert.True(scene.demo.rewardBasedVideo.IsLoaded());
    }

    [Fact]
    public void NoVideoShowsTheDialogUntilItIsClosed()
    {
        Press("offline", "DisableCheckInternetDialog", "ShowVideo");
        Assert.True(scene.demo.CheckNoloadVideoDialog.activeSelf);
        Press("DisableNetWorkDialog", "hideBanner");
        Assert.False(scene.demo.CheckNoloadVideoDialog.activeSelf);
    }

    [Fact]
    public void VideoWatchedUnderTheNoVideoDialogLeavesItClosed()
    {
        Press("offline", "DisableCheckInternetDialog", "ShowVideo", "online", "DisableCheckInternetDialog", "ShowVideo", "hideBanner");
        Assert.False(scene.demo.CheckNoloadVideoDialog.activeSelf);
    }

    [Fact]
    public void OfflineDialogClosesAndRetriesTheVideo()
    {
        Press("offline", "DisableCheckInternetDialog", "InternetStatus");
        Assert.True(scene.demo.checkNetwork.activeSelf);
        int coins = scene.shop.coins;
        string output = Press("online", "DisableCheckInternetDialog", "InternetStatus");
        Assert.False(scene.demo.checkNetwork.activeSelf);
        Assert.Matches("(?s)Rewarded video: loaded.*Rewarded video: rewarded", output);
        Assert.Equal(coins + scene.shop.videoReward, scene.shop.coins);
    }

    [Fact]
    public void ReloadNeedsTheNetwork()
    {
        string output = Press("online", "DisableCheckInternetDialog", "InternetStatusRequestBannerAndBigbanner");
        Assert.Matches("(?s)Banner: destroyed.*Interstitial: destroyed.*Banner: loaded.*Interstitial: loaded", output);
        Press("offline", "InternetStatusRequestBannerAndBigbanner");
        Assert.True(scene.demo.checkNetwork.activeSelf);
    }

    [Fact]
    public void AwakeKeepsTheFirstInstance()
    {
        // Send reaches the private Awake by reflection; _instance is already set, so neither new
        // object should replace it.
        Scene.Send(new Demo(), "Awake");
        Scene.Send(new Shop(), "Awake");
        Assert.Same(scene.demo, Demo._instance);
        Assert.Same(scene.shop, Shop._instance);
    }
}

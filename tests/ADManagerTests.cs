/*
 * Drives the ad manager through the stubbed engine and checks what it asks of the Java side. The
 * Insert and Video strings match the lines the Android stub logs for those Java calls. Most tests
 * call Boot first: it sets GGTYPE and runs one frame, and the asserts on ads.ggtype show that this
 * frame takes the strategy from the variable. Later steps then change ads.ggtype or the pay_noad
 * PlayerPref directly. Java's replies are imitated with SendMessage on the manager's game object.
 */
using System;
using UnityEngine;
using Xunit;

public class ADManagerTests : Play
{
    const string Insert = "UnityMainActivity.showInsert()";
    const string Video = "UnityMainActivity.showVideo()";

    /// <summary>
    /// Records each callback as its name plus the index it received, so one string comparison
    /// checks both the order and the index given to showVideo.
    /// </summary>
    class Callback : ADCallback
    {
        public string calls = "";
        public void onVideoComplete(int index) => calls += "complete" + index + " ";
        public void onVideoFailed(int index) => calls += "failed" + index + " ";
        public void onVideoClose(int index) => calls += "close" + index + " ";
        public void onVideoShow(int index) => calls += "show" + index + " ";
    }

    /// <summary>
    /// GGTYPE must be set before the frame runs. The stub parses it on every getGGtype call, so a
    /// value that is not an integer would throw there.
    /// </summary>
    void Boot(string ggtype)
    {
        Environment.SetEnvironmentVariable("GGTYPE", ggtype);
        Engine.Frame(Game.Step);
    }

    /// <summary>
    /// Two calls in a row give one interstitial. A call 0.1 s before the cooldown ends is still
    /// refused, and one 0.1 s after it goes through. For strategy 2, a call 19.9 s after the first
    /// show still leaves the count at 1, and one at 20.1 s brings it to 2.
    /// </summary>
    [Theory]
    [InlineData("1", 60)]
    [InlineData("2", 20)]
    [InlineData("3", 1)]
    public void InterstitialWaitsOutTheCooldownOfItsStrategy(string ggtype, float cooldown)
    {
        Boot(ggtype);
        ads.showInsert();
        ads.showInsert();
        Assert.Equal(1, Count(Insert));
        Run(cooldown - 0.1f);
        ads.showInsert();
        Assert.Equal(1, Count(Insert));
        Run(0.2f);
        ads.showInsert();
        Assert.Equal(2, Count(Insert));
    }

    /// <summary>
    /// Strategy 0 refuses both kinds of ad. A paid no-ads flag refuses the interstitial even under
    /// strategy 1. The refusal reasons are read from the log.
    /// </summary>
    [Fact]
    public void InterstitialIsRefusedWhenPaidOrWithAdsOff()
    {
        Boot("0");
        Assert.Equal(0, ads.ggtype);
        ads.showInsert();
        ads.showBanner();
        Assert.Contains("==ggtype == 0==", Log);
        ads.ggtype = 1;
        PlayerPrefs.SetInt("pay_noad", 1);
        ads.showInsert();
        Assert.Contains("==haspaynoad==", Log);
        Assert.Equal(0, Count(Insert));
        Assert.Equal(0, Count("UnityMainActivity.showBanner()"));
    }

    /// <summary>
    /// Rewards go from 1 with ads off, to 2 when paid, and stay at 2 after a real request until
    /// Java reports completion, which brings them to 3. The failed and close replies each call the
    /// failure action once, giving 2.
    /// </summary>
    [Fact]
    public void VideoRewardsAtOnceWithAdsOffOrPaidAndOtherwiseWhenJavaCompletes()
    {
        Boot("0");
        int rewards = 0, failures = 0;
        ads.showVideo(() => rewards++, () => failures++);
        Assert.Equal(1, rewards);
        ads.ggtype = 1;
        PlayerPrefs.SetInt("pay_noad", 1);
        ads.showVideo(() => rewards++);
        Assert.Equal(2, rewards);
        PlayerPrefs.SetInt("pay_noad", 0);
        ads.showVideo(() => rewards++, () => failures++);
        Assert.Equal(2, rewards);
        Assert.Contains(Video, Log);
        ads.gameObject.SendMessage("onVideoComplete");
        Assert.Equal(3, rewards);
        ads.gameObject.SendMessage("onVideoFailed");
        ads.gameObject.SendMessage("onVideoClose");
        Assert.Equal(2, failures);
        Assert.Contains("UnityMainActivity.androidToast(成功获得奖励)", Log);
    }

    [Fact]
    public void VideoWithACallbackReportsEachResultWithItsIndex()
    {
        Boot("1");
        Callback callback = new Callback();
        ads.showVideo(callback, 7);
        ads.gameObject.SendMessage("onVideoShow");
        ads.gameObject.SendMessage("onVideoComplete");
        ads.gameObject.SendMessage("onVideoFailed");
        ads.gameObject.SendMessage("onVideoClose");
        Assert.Equal("show7 complete7 failed7 close7 ", callback.calls);
    }

    /// <summary>
    /// Strategy 5 expects the logo under Canvas/Image to be hidden after 2.6 s. By 62.6 s in all
    /// there should be a second banner request and no interstitial.
    /// </summary>
    [Fact]
    public void ChinaLogoHidesAndTheBannerReturnsEveryMinute()
    {
        Boot("5");
        Assert.Equal(5, ads.ggtype);
        GameObject logo = ads.transform.Find("Canvas").Find("Image").gameObject;
        Assert.True(logo.activeSelf);
        Run(2.6f);
        Assert.False(logo.activeSelf);
        Run(60);
        Assert.Equal(2, Count("UnityMainActivity.showBanner()"));
        Assert.Equal(0, Count(Insert));
    }

    [Fact]
    public void OutsideChinaTheStrategyIsThreeAndAnInterstitialComesAtTheSetInterval()
    {
        // Set before the first frame, this makes the manager choose strategy 3 even though GGTYPE
        // says 0. The logo then starts hidden, and interstitials are expected at 30.1 s and again
        // at 60.1 s.
        ads.isGuoNei = false;
        Boot("0");
        Assert.Equal(3, ads.ggtype);
        Assert.False(ads.transform.Find("Canvas").Find("Image").gameObject.activeSelf);
        Run(30.1f);
        Assert.Equal(1, Count(Insert));
        Run(30);
        Assert.Equal(2, Count(Insert));
    }

    /// <summary>
    /// A plain timeout fires once: nothing at 0.4 s, one call by 1.4 s. The self-rescheduling
    /// action fires 0.5 s and 1.0 s after it is set, both within the 1.1 s run, so the count goes
    /// from 1 to 3.
    /// </summary>
    [Fact]
    public void TimeOutFiresOnceAndExitCallsTheRegisteredCallback()
    {
        Boot("1");
        int fired = 0, exits = 0;
        ads.setTimeOut(() => fired++, 0.5f);
        Run(0.4f);
        Assert.Equal(0, fired);
        Run(1);
        Assert.Equal(1, fired);
        Action again = null;
        again = () => { fired++; ads.setTimeOut(again, 0.5f); };
        ads.setTimeOut(again, 0.5f);
        Run(1.1f);
        Assert.Equal(3, fired);
        ads.reigstExitCb(() => exits++);
        ads.gameObject.SendMessage("unityExitGame");
        Assert.Equal(1, exits);
    }

    /// <summary>
    /// No frame is run here. The log must show the vivo service check, the system update dialog and
    /// a result whose code is -1.
    /// </summary>
    [Fact]
    public void LoginGoesThroughVivoToTheUnavailableService()
    {
        ads.login();
        Assert.Contains("[vivo] CheckServiceAvailable", Log);
        Assert.Contains("[vivo] ShowSystemUpdateDialog", Log);
        Assert.Contains("检查结果：{\"code\":-1", Log);
    }
}

/*
 * Checks the start panel's buttons, what survives a restart through saved prefs, and the calls the
 * game sends to the Android activity for analytics, quitting, push texts, ads and payment. It also
 * covers the exponent name table and the FPS text. Most tests launch the game first and compare
 * the activity's recorded calls, or saved values after a restart.
 */
using System;
using System.IO;
using System.Linq;
using BraraNex.BigNumber;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

public class StartPanelAndBridgeTests
{
    [Fact]
    public void MusicButtonMutesAndUnmutesTheChoiceIsAppliedAtTheNextStartAndPlayHidesTheStartPanel()
    {
        TestGame.Launch();
        GameHost.Click("MusicButton");
        // One button mutes both the SFX and Music categories.
        Assert.True(GameHost.Up(GameHost.MusicOff));
        Assert.Equal(0f, AudioController.GetCategoryVolume("SFX"));
        Assert.Equal(0f, AudioController.GetCategoryVolume("Music"));

        // The mute choice is saved and applied again when the program starts, before any click.
        TestGame.Restart();
        Assert.True(GameHost.Up(GameHost.MusicOff));
        Assert.Equal(0f, AudioController.GetCategoryVolume("Music"));

        GameHost.Click("MusicButton");
        Assert.False(GameHost.Up(GameHost.MusicOff));
        Assert.Equal(1f, AudioController.GetCategoryVolume("SFX"));
        Assert.Equal(1f, AudioController.GetCategoryVolume("Music"));
        GameHost.Click("PlayButton");
        Assert.False(GameHost.Up(GameHost.PanelOpen));
    }

    [Fact]
    public void LevelBestScoreAndMuteSurviveARestart()
    {
        TestGame.Launch();
        TestGame.PlayLevel();
        GameHost.Wait(3);
        GameHost.Click("MusicButton");
        // Read after the level is won and the panel has closed, so the best score already includes
        // that level.
        string best = GameHost.BestScore.text;

        TestGame.Restart();
        Assert.Equal(1, GameManager.userData.level);
        Assert.Equal("2", GameHost.CurrentLevel.text);
        Assert.Equal(best, GameHost.BestScore.text);
        Assert.NotEqual("0", best);
        Assert.True(GameManager.userData.isMute);
    }

    [Fact]
    public void LevelAndScoreOnlyRiseGoldIsSavedOnEveryChangeAndANewDayIsToldOnce()
    {
        TestGame.Launch();
        UserDataManager data = GameManager.userData;
        // Level and score only rise, so the lower writes leave 3 and 40, while gold keeps its last
        // value 2, which the restart shows was saved.
        data.level = 3;
        data.level = 2;
        data.score = 40;
        data.score = 10;
        data.gold = 5;
        data.gold = 2;

        // lastDay matches today after launch, so no new day; moving it two days back makes the
        // next check report one and set NewDay, and a second check clears both.
        Assert.False(data.IsNewDay());
        ObscuredPrefs.SetString("save - lastDay", DateTime.Now.AddDays(-2).ToShortDateString());
        Assert.True(data.IsNewDay());
        Assert.True(data.NewDay);
        Assert.False(data.IsNewDay());
        Assert.False(data.NewDay);

        TestGame.Restart();
        Assert.Equal((3, 40, 2), (GameManager.userData.level, GameManager.userData.score, GameManager.userData.gold));
    }

    [Fact]
    public void EscapeAsksTheActivityToQuitAndItsAnswerEndsTheProgram()
    {
        TestGame.Launch();
        // Escape makes one sdkQuit call but does not end the program by itself; the quit is only
        // requested after one more loop step.
        GameHost.PressEscape();
        Assert.Equal(1, TestGame.Count("sdkQuit()"));
        Assert.False(EngineLoop.quitRequested);

        EngineLoop.Step();
        Assert.True(EngineLoop.quitRequested);
        Assert.Empty(EngineLoop.exceptions);
    }

    [Fact]
    public void LevelStartWinAndFailReachTheActivity()
    {
        TestGame.Launch();
        // Calls already made at launch are counted so that only the calls from play are compared.
        int launched = AndroidActivity.Calls.Count;
        TestGame.PlayLevel();
        GameHost.Wait(3);
        // Level 1: drop the ball and steer it onto wrong colours until it fails.
        GameHost.Drag(TestGame.Pixels(360));
        // Steps of 0.1 s for at most 30 s, stopping as soon as gameOver is set.
        for (float t = 0; t < 30 && !GameManager.mainLogic.gameOver; t += 0.1f)
        {
            // Aims at sectors that are neither safe nor '-', so the ball lands on a wrong colour.
            TestGame.Steer(c => !TestGame.Safe(c) && c != '-');
            GameHost.Wait(0.1f);
        }

        string[] analytics = TestGame.Calls().Skip(launched).Where(c => c.StartsWith("Event") || c.StartsWith("LevelState")).ToArray();
        // The first level reports as "0" and the second as "1"; LevelState ends in "0" at a start,
        // "1" on a win and "-1" on a fail.
        Assert.Equal(new[]
        {
            "EventMap(\"level_start\", \"level\", \"0\")", "LevelState(\"0\", \"0\")",
            "EventMapValue(\"pass_0\", \"level\", \"0\", 2005)", "EventMapValue(\"level_finish\", \"level\", \"0_win\", 0)",
            "EventMapValue(\"level_x\", \"level\", \"0\", 2003)", "LevelState(\"0\", \"1\")",
            "EventMap(\"level_start\", \"level\", \"1\")", "LevelState(\"1\", \"0\")",
            "EventMapValue(\"level_x_dead_n\", \"level_x_dead\", \"1\", 2004)",
        }, analytics.Take(9));
        // Only the prefix is checked, since the test does not fix the fail event's last value.
        Assert.StartsWith("EventMapValue(\"level_finish\", \"level\", \"1_fail\", ", analytics[9]);
        Assert.Equal("LevelState(\"1\", \"-1\")", analytics[10]);
        Assert.Equal(11, analytics.Length);
    }

    [Fact]
    public void PushTextIsNotRepeatedAndItsSavedCounterRunsOneToFourAndWraps()
    {
        TestGame.Launch();
        var counters = new int[6];
        string[] texts = { "a", "a", "b", "c", "d", "e" };
        for (int i = 0; i < texts.Length; i++)
        {
            // The repeated "a" makes no second GetPushText call and leaves the counter at 1; the
            // distinct texts step it to 2, 3 and 4, and the fifth wraps it to 1.
            MobileManager.Push(texts[i]);
            counters[i] = PlayerPrefs.GetInt("Push");
        }

        Assert.Equal(new[] { 1, 1, 2, 3, 4, 1 }, counters);
        Assert.Equal(new[] { "a", "b", "c", "d", "e" }.Select(t => "GetPushText(\"" + t + "\")"),
            TestGame.Calls().Where(c => c.StartsWith("GetPushText")));
    }

    [Fact]
    public void BannerInterstitialRateMoreGamesAndPaymentReachTheActivity()
    {
        TestGame.Launch();
        int launched = AndroidActivity.Calls.Count;
        MobileManager.ShowBanner();
        MobileManager.CloseBanner();
        MobileManager.ShowInterstitial(GameManager.userData.NoAds);
        GameManager.userData.NoAds = true;
        MobileManager.ShowInterstitial(GameManager.userData.NoAds);
        MobileManager.ShowRateUs();
        MobileManager.ShowMoreGamesAds();
        string bought = null;
        MobileManager.UseRMBBuy(GameManager.no_ads_ID, id => bought = id);
        GameHost.Wait(0.1f);

        // Payment does not succeed until PaymentSucceeds is set, so the callback has not run;
        // after it is set, the callback receives the product id within the short wait.
        Assert.Null(bought);
        Assert.Equal(new[]
        {
            "ShowAds(\"\", \"15\", \"\")", "ShowAds(\"\", \"16\", \"\")", "ShowAds(\"\", \"2\", \"\")",
            "ShowAds(\"\", \"20\", \"\")", "ShowAds(\"\", \"5\", \"\")", "Payment(\"" + GameManager.no_ads_ID + "\")",
        }, TestGame.Calls().Skip(launched));

        AndroidActivity.PaymentSucceeds = true;
        MobileManager.UseRMBBuy(GameManager.no_ads_ID, id => bought = id);
        GameHost.Wait(0.1f);
        Assert.Equal(GameManager.no_ads_ID, bought);
    }

    [Fact]
    public void ExponentIsNamedByItsThousandsGroupAndAnOutOfRangeValueIsLogged()
    {
        // The abbreviation follows the exponent's group of three: 3 and 5 share K, 6 and 8 share
        // M, and 309 reaches the table's last name.
        Assert.Equal(new[] { "", "K", "K", "M", "M", "Ducn" },
            new long[] { 2, 3, 5, 6, 8, 309 }.Select(i => Exponent.GetExponent(i).abbr));

        // Error output is redirected to a StringWriter so the logged lines can be counted, and
        // restored in finally so later tests write to the real stream.
        TextWriter stderr = Console.Error;
        var log = new StringWriter();
        Console.SetError(log);
        try
        {
            Debug.unityLogger.logEnabled = true;
            // Past the range, the value is logged and still used as an index: 310 and 311 give the
            // last name, -1 the first, 312 is past the table.
            Assert.Equal("Ducn", Exponent.GetExponent(310).abbr);
            Assert.Equal("", Exponent.GetExponent(-1).abbr);
            Assert.Throws<IndexOutOfRangeException>(() => Exponent.GetExponent(312));
            // Each of the three out-of-range calls, 310, -1 and 312, logs one error line, so 312
            // logs before it throws.
            Assert.Equal(3, log.ToString().Split('\n').Count(l => l.StartsWith("[Error]") && l.Contains("指数")));
        }
        finally
        {
            Console.SetError(stderr);
            Debug.unityLogger.logEnabled = true;
        }
    }

    [Fact]
    public void FpsTextShowsTheHostFrameRate()
    {
        TestGame.Launch();
        // The host runs at 60 frames per second, so the current, max and min values all read 60.
        Assert.Equal("FPS:60 [max:60,min:60]", GameHost.Fps.text);
    }
}

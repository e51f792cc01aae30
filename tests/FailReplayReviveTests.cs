/*
 * Fails level 2 by landing the ball on a digit sector of another colour, then checks the fail
 * panel's percent and record, the countdown running out, replaying, reviving after a rewarded
 * video, one revive per level and muted audio. Each test starts from cleared saved data, random
 * seed 1 and a restarted game, and reads on-screen texts and the recorded outgoing calls.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Random = UnityEngine.Random;

public class FailReplayReviveTests
{
    private const string Interstitial = "ShowInsertAd(\"YOUR_INTERSTITIAL_AD_ID\")";

    // Level 2 (shown as 3): 15 plats, the start panel hides on the first drag.
    private static void LaunchAtLevel(int level)
    {
        // With every key cleared there is no saved best, so the first fail here counts as a new
        // record, as the first test expects.
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("save - level", level);
        PlayerPrefs.Save();
        Random.InitState(1);
        TestGame.Restart();
    }

    private static bool Wrong(char sector)
    {
        // Only digit sectors are colours, so 'r', 't' or '.' sectors never count as wrong.
        return char.IsDigit(sector) && sector != TestGame.BallColor;
    }

    /// <summary>Drops the ball and steers it onto the first sector the test wants, frame by frame until the level ends.</summary>
    private static void LandOn(Func<char, bool> sector)
    {
        // Steering first sets the sector under the ball before it falls; the drag only happens
        // while the ball still waits, so a call after a revive does not drag again.
        TestGame.Steer(sector);
        if (!TestGame.Dropped)
        {
            GameHost.Drag(TestGame.Pixels(360));
        }
        // Re-steers before each frame; the 1200-frame cap makes a level that never ends fail the
        // assertion below instead of looping forever.
        for (int frame = 0; frame < 1200 && !GameManager.mainLogic.gameOver; frame++)
        {
            TestGame.Steer(sector);
            EngineLoop.Step();
        }
        Assert.True(GameManager.mainLogic.gameOver);
    }

    private static void FailAndShowPanel()
    {
        LandOn(Wrong);
        // The first test shows the panel still hidden after 0.25 s and up after 0.3 s, so 0.3 s is
        // the shortest wait that finds it up.
        GameHost.Wait(0.3f);
        Assert.True(GameHost.Up(GameHost.PanelFail));
    }

    private static void AssertLevelStartedAgain(float topY)
    {
        Assert.False(GameHost.Up(GameHost.PanelFail));
        Assert.True(GameHost.Up(GameHost.PanelOpen));
        Assert.Equal("3", GameHost.CurrentLevel.text);
        Assert.Equal("0", GameHost.CurrentScore.text);
        Assert.False(GameManager.mainLogic.gameOver);
        Assert.Equal(-1, GameManager.mainLogic.arrivePlat);
        Assert.Equal(topY, GameHost.Ball.transform.position.y, 3);
        Assert.All(GameManager.mainLogic.plats.Where(p => p != null), p => Assert.False(p.isFall));
        Assert.Empty(EngineLoop.exceptions);
    }

    [Fact]
    public void LandingOnAnotherColourEndsTheLevelAndShowsPercentAndRecordAfterPointFourSeconds()
    {
        LaunchAtLevel(2);
        LandOn(Wrong);

        Assert.True(Wrong(GameHost.Ring()[0]));
        Assert.False(TestGame.Dropped);
        // The failure is reported with the saved level "2", not the shown "3".
        Assert.Equal(1, TestGame.Count("LevelState(\"2\", \"-1\")"));
        GameHost.Wait(0.25f); // 0.4 s of game time at level 2's speed 1.5
        Assert.False(GameHost.Up(GameHost.PanelFail));
        GameHost.Wait(0.05f);
        Assert.True(GameHost.Up(GameHost.PanelFail));
        Assert.Equal(0, GameManager.mainLogic.arrivePlat);
        // 1 of 15 is 6.67%, so the percent is cut down, not rounded.
        Assert.Equal("6%", GameHost.FailProcess.text); // 1 of 15 plats reached
        Assert.True(GameHost.Up(GameHost.NewRecord));
        Assert.Equal("3", GameHost.FailRecord.text);
        Assert.Equal(3, GameManager.userData.score);
        Assert.True(GameHost.Up(GameHost.ReviveButton));
        Assert.Empty(EngineLoop.exceptions);
    }

    [Fact]
    public void TheReviveCountdownEmptiesOverEightSecondsThenAnInterstitialAndTheLevelStartsAgain()
    {
        LaunchAtLevel(2);
        float top = GameHost.Ball.transform.position.y;
        FailAndShowPanel();

        GameHost.Wait(4.2f);
        // The bar empties as the countdown runs, so about half remains 4.2 s into the roughly
        // eight-second count.
        Assert.InRange(GameHost.CountDown.fillAmount, 0.45f, 0.55f);
        // At 8.1 s the bar is not yet empty and no interstitial has been asked for; the next
        // second passes the end.
        GameHost.Wait(3.9f);
        Assert.True(GameHost.CountDown.fillAmount > 0);
        Assert.True(GameHost.Up(GameHost.ReviveButton));
        Assert.Equal(0, TestGame.Count(Interstitial));

        GameHost.Wait(1f);
        Assert.Equal(1, TestGame.Count("EventLabel(\"fali_time\", \"fali_time\")"));
        Assert.Equal(1, TestGame.Count(Interstitial));
        AssertLevelStartedAgain(top);
    }

    [Fact]
    public void ReplayAsksForAnInterstitialAndStartsTheSameLevelFromItsTopWithFreshPlatsAndItsRevive()
    {
        LaunchAtLevel(2);
        float top = GameHost.Ball.transform.position.y;
        FailAndShowPanel();

        // Replay asks for the interstitial at once, while the countdown path asks only when time
        // runs out.
        Assert.True(GameHost.Click("ReplayButton"));
        Assert.Equal(1, TestGame.Count(Interstitial));
        GameHost.Wait(0.2f);
        AssertLevelStartedAgain(top);
        Assert.Equal("3", GameHost.BestScore.text);

        // The same score again is no new best; the new try has its revive again.
        FailAndShowPanel();
        Assert.Equal("6%", GameHost.FailProcess.text);
        Assert.False(GameHost.Up(GameHost.NewRecord));
        Assert.True(GameHost.Up(GameHost.ReviveButton));
    }

    [Fact]
    public void ReviveAfterAWatchedVideoGoesOnFromThePlatReachedRebuiltInTheBallsColour()
    {
        LaunchAtLevel(2);
        GameHost.Drag(TestGame.Pixels(360));
        // Steers onto safe sectors in 0.1 s steps, at most 100, until plat 2 or later is reached,
        // so the revive has a plat past the first to rebuild.
        for (int i = 0; i < 100 && GameManager.mainLogic.arrivePlat < 2; i++)
        {
            TestGame.Steer(TestGame.Safe);
            GameHost.Wait(0.1f);
        }
        FailAndShowPanel();
        int reached = GameManager.mainLogic.arrivePlat;
        Assert.True(reached >= 2);

        Assert.True(GameHost.Click("ReviveButton"));
        GameHost.Click("ReplayButton"); // ignored while the video plays
        GameHost.Wait(0.2f);
        string[] calls = TestGame.Calls();
        int video = Array.IndexOf(calls, "ShowVideoAd(\"YOUR_VIDEO_AD_ID\", \"VideoReadyStateCall\")");
        Assert.True(video >= 0);
        Assert.Equal("PlayVideoAd(\"FinishVideoCallBack\")", calls[video + 1]);
        Assert.Equal(0, TestGame.Count(Interstitial));
        Assert.Equal(1f, AudioController.GetCategoryVolume("Music"));

        Assert.False(GameHost.Up(GameHost.PanelFail));
        Assert.False(GameManager.mainLogic.gameOver);
        Assert.Equal(reached, GameManager.mainLogic.arrivePlat);
        Assert.Equal(GameManager.userData.score.ToString(), GameHost.CurrentScore.text);
        Plat rebuilt = GameManager.mainLogic.plats[reached];
        Assert.False(rebuilt.isFall);
        Assert.Equal(rebuilt.transform.position.y + 5, GameHost.Ball.transform.position.y, 3);
        // Contains(char, string) checks each sector character against the two-character string, so
        // every sector must be '.' or the ball's colour.
        Assert.All(GameHost.Ring(), c => Assert.Contains(c, "." + TestGame.BallColor));

        TestGame.PlayLevel();
        Assert.Equal(3, GameManager.userData.level);
        Assert.Empty(EngineLoop.exceptions);
    }

    [Fact]
    public void OneRevivePerLevelSoASecondFailHasNoReviveButtonAndNoCountdown()
    {
        LaunchAtLevel(2);
        FailAndShowPanel();
        GameHost.Click("ReviveButton");
        GameHost.Wait(0.2f);

        FailAndShowPanel();
        Assert.False(GameHost.Up(GameHost.ReviveButton));
        // With no revive the countdown never starts: 10 s later the bar is still full, the panel
        // stays and nothing restarts the level.
        GameHost.Wait(10f);
        Assert.Equal(1f, GameHost.CountDown.fillAmount);
        Assert.True(GameHost.Up(GameHost.PanelFail));
        Assert.Equal(0, TestGame.Count(Interstitial));
    }

    [Fact]
    public void AVideoNotWatchedAsksForAnInterstitialAndTheLevelStartsAgain()
    {
        LaunchAtLevel(2);
        float top = GameHost.Ball.transform.position.y;
        FailAndShowPanel();
        AndroidActivity.VideoResult = "false";

        GameHost.Click("ReviveButton");
        GameHost.Wait(0.6f);
        Assert.Equal(1, TestGame.Count("PlayVideoAd(\"FinishVideoCallBack\")"));
        Assert.Equal(1, TestGame.Count(Interstitial));
        // An unwatched video ends like an expired countdown: interstitial and restart, with no
        // level_reborn report.
        Assert.DoesNotContain(TestGame.Calls(), c => c.Contains("level_reborn"));
        AssertLevelStartedAgain(top);
    }

    [Fact]
    public void ReviveKeepsAMutedGameMuted()
    {
        LaunchAtLevel(2);
        GameHost.Click("MusicButton");
        FailAndShowPanel();

        GameHost.Click("ReviveButton");
        GameHost.Wait(0.2f);
        Assert.False(GameManager.mainLogic.gameOver);
        // The music button mutes the SFX category as well, and reviving restores neither.
        Assert.Equal(0f, AudioController.GetCategoryVolume("Music"));
        Assert.Equal(0f, AudioController.GetCategoryVolume("SFX"));
    }
}

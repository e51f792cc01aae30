/*
 * Plays the game through the shared test harness and checks level flow, scoring, drag input and
 * difficulty tables. Each test starts from a launch or restart, drives the game by steering,
 * dragging or direct calls, then reads game state and UI text.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayTests
{
    [Fact]
    public void PlayingLevelOneThroughStartsTheNextLevel()
    {
        TestGame.Launch();
        Vector3 top = GameHost.Ball.transform.position;
        TestGame.PlayLevel();

        // The stored level is zero-based while the screen shows it plus one, so finishing the
        // first level stores 1 and the next level is shown as "2".
        Assert.Equal(1, GameManager.userData.level);
        Assert.Equal("15", GameHost.CurrentScore.text);
        Assert.Equal(1f, GameHost.ProgressBar.fillAmount);
        GameHost.Wait(0.5f);
        Assert.True(GameHost.Up(GameHost.PanelSuccess));
        Assert.Contains("1</color> <size=8>关卡", GameHost.SuccessText.text);
        Assert.Equal(1, TestGame.Count("ShowInsertAd(\"YOUR_INTERSTITIAL_AD_ID\")"));

        // Once the success panel's delay has passed, the next level is built with seven plats, and
        // the ball is raised above its start and made kinematic again.
        GameHost.Wait(3f);
        Assert.False(GameHost.Up(GameHost.PanelSuccess));
        Assert.Equal("2", GameHost.CurrentLevel.text);
        Assert.Equal("3", GameHost.NextLevel.text);
        Assert.Equal("0", GameHost.CurrentScore.text);
        Assert.Equal(7, GameManager.mainLogic.plats.Length);
        Assert.True(GameHost.Ball.transform.position.y > top.y);
        Assert.False(TestGame.Dropped);
        Assert.Empty(EngineLoop.exceptions);
    }

    [Fact]
    public void EachPlatPassedInARowScoresTheLevelTimesTheStreakWithAPopup()
    {
        PlayerPrefs.DeleteAll();
        // With saved level 2 the shown level is 3, so each pass adds 3 times the current streak:
        // 3, then 3+6=9, then 9+9=18, and the third pass pops "+9".
        PlayerPrefs.SetInt("save - level", 2);
        PlayerPrefs.Save();
        TestGame.Restart();

        var scores = new string[3];
        for (int i = 0; i < scores.Length; i++)
        {
            GameManager.mainLogic.PassPlat();
            scores[i] = GameHost.CurrentScore.text;
        }

        Assert.Equal(new[] { "3", "9", "18" }, scores);
        Assert.Contains(Object.FindObjectsOfType<UnityEngine.UI.Text>(), t => t.text == "+9" && t.GetComponent<JumpScore>() != null);
    }

    [Fact]
    public void ADragNarrowerThanXAngleBeforeTheFirstDropIsIgnoredAndAWiderOneDropsTheBall()
    {
        TestGame.Launch();
        Quaternion before = GameHost.Pillar.localRotation;

        // Before the ball has dropped, a drag below the xAngle threshold neither turns the tower
        // nor starts the fall.
        GameHost.Drag(ParamManager.instance.xAngle - 1);
        Assert.Equal(before, GameHost.Pillar.localRotation);
        Assert.False(TestGame.Dropped);

        GameHost.Drag(60);
        Assert.True(TestGame.Dropped);
        float turned = Mathf.DeltaAngle(0, GameHost.Pillar.localEulerAngles.y);
        // The turn is the drag minus the minParamRotate dead zone, scaled by 360 degrees per
        // screen width and by rotateSpeed, with a positive drag turning negatively; DeltaAngle
        // folds the Euler angle into -180..180 before the two-place comparison.
        Assert.Equal(-(60 - ParamManager.instance.minParamRotate) * 360f / Screen.width * GameManager.value.rotateSpeed, turned, 2);
    }

    [Fact]
    public void PlatCountColourCountAndSpeedGrowWithTheLevel()
    {
        TestGame.Launch();
        Assert.Equal(new[] { 5, 7, 15, 20, 25, 28 }, new[] { 0, 1, 14, 29, 59, 60 }.Select(Difficult.PlatNum));
        // Depths past a group's last filled band take that band's layouts: 7 for levels 0-4.
        Plat plat = GameManager.mainLogic.plats[1];
        foreach (int deep in Enumerable.Range(1, 16))
        {
            Difficult.ChangePlatToTarget(plat, 0, deep);
        }
        Assert.StartsWith("Plat_7_", plat.name);
        Assert.Equal(new[] { 2, 2, 3, 2, 3, 4, 5 },
            new[] { 0, 5, 10, 14, 29, 54, 55 }.Select(level => GameManager.value.CurrentLevelColors(level).Length));

        // Select is lazy, so each level is written just before its timeScale is read while
        // Assert.Equal enumerates; levels 70 and 71 give the same speed.
        var speeds = new[] { 20, 40, 70, 71, 200 }.Select(level =>
        {
            GameManager.userData.level = level;
            return GameManager.value.timeScale;
        });
        Assert.Equal(new[] { 1.5f, 2f, 2.5f, 2.5f, 3.5f }, speeds);
    }
}

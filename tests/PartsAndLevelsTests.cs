using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Colorful;
using UnityEngine;
using Xunit;
using Random = UnityEngine.Random;

/// <summary>Rainbow and trigger parts, super speed, special levels, the level map and white plats.</summary>
public class PartsAndLevelsTests
{
    private static MainLogic Logic
    {
        get { return GameManager.mainLogic; }
    }

    /// <summary>A new start of the program with that level saved.</summary>
    private static void Launch(int savedLevel, bool jumpPlats = false, int seed = 1)
    {
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("save - level", savedLevel);
        PlayerPrefs.Save();
        Random.InitState(seed);
        TestGame.Restart(jumpPlats);
    }

    /// <summary>Lets frames pass until done holds; when steer is set, drops the ball if it waits and keeps a
    /// safe sector under it, its own colour when there is time (it bounces, so the next aim has time too).</summary>
    private static void Until(Func<bool> done, bool steer = true, float timeout = 40)
    {
        for (float t = 0; t < timeout && !done(); t += 1 / 60f)
        {
            if (steer && !TestGame.Dropped)
            {
                TestGame.Steer(c => c == TestGame.BallColor);
                GameHost.Drag(TestGame.Pixels(360));
            }
            char under = GameHost.Ring()[0];
            bool rising = GameHost.Ball.GetComponent<Rigidbody>().velocity.y > 0;
            if (steer && (!TestGame.Safe(under) || rising && under != TestGame.BallColor))
            {
                _ = TestGame.Steer(c => c == TestGame.BallColor) || TestGame.Steer(TestGame.Safe);
            }
            GameHost.Wait(1 / 60f);
        }
        Assert.True(done());
    }

    /// <summary>Plays until the ring shows that plat (the one before it passed), and gives the ring.</summary>
    private static string PlayTo(int plat)
    {
        Until(() => Logic.arrivePlat >= plat - 1);
        return GameHost.Ring();
    }

    /// <summary>Turns the wanted sector under the ball and lets it land.</summary>
    private static void Aim(char sector, Func<bool> landed)
    {
        Assert.True(TestGame.Steer(c => c == sector));
        Until(landed, false);
    }

    private static int Score
    {
        get { return int.Parse(GameHost.CurrentScore.text); }
    }

    [Fact]
    public void RainbowPartTurnsTheBallIntoAnotherLevelColourBreaksItsPlatAndScores()
    {
        Launch(1);
        PlayTo(1);
        char before = TestGame.BallColor;
        int score = Score;

        Aim('r', () => Logic.arrivePlat == 1);

        Assert.NotEqual(before, TestGame.BallColor);
        Assert.Contains(TestGame.BallColor, "01");
        Assert.True(Logic.plats[1].isFall);
        Assert.True(Score > score);
        Assert.Empty(EngineLoop.exceptions);
    }

    [Fact]
    public void TriggerPartFailsTheLevelAsAWrongColourDoes()
    {
        Launch(3);
        Assert.Contains('t', PlayTo(2));

        Aim('t', () => Logic.gameOver);
        GameHost.Wait(1);

        Assert.False(Logic.plats[2].isFall);
        Assert.True(GameHost.Up(GameHost.PanelFail) && GameHost.Up(GameHost.ReviveButton));
        Assert.Equal(1, TestGame.Count("LevelState(\"3\", \"-1\")"));
        Assert.Empty(EngineLoop.exceptions);
    }

    [Fact]
    public void SavedLevelOneIsTheColourChangeTutorialWithRainbowPartsOnPlatsOneAndFour()
    {
        Launch(1);
        Assert.Equal("2", GameHost.CurrentLevel.text);
        Assert.Equal(7, Logic.plats.Length);

        var rainbowPlats = Enumerable.Range(0, 7).Where(plat => PlayTo(plat).Contains('r')).ToArray();
        Until(() => GameHost.Up(GameHost.PanelSuccess));

        Assert.Equal(new[] { 1, 4 }, rainbowPlats);
        Assert.Equal(2, PlayerPrefs.GetInt("save - level"));
        Assert.Empty(EngineLoop.exceptions);
    }

    [Fact]
    public void SuperSpeedItemBlursPausesSpeedsUpAndSmashesFivePlatsWhateverTheColour()
    {
        // A seed whose plats put wrong colours under the ball on the way down.
        Launch(5, seed: 2);
        // A slowdown asked for at the scale already in force must not block the next one.
        BraraNex.App.SlowTimeForSeconds(Time.timeScale);
        Assert.Equal(7, PlayTo(1).Count(c => c == 'S'));
        RadialBlur blur = Camera.main.GetComponent<RadialBlur>();
        PlatChange change = PlatChange.GetInstance();

        Aim('S', () => change.isSuper);
        Assert.True(blur.enabled);
        Assert.Equal(100, change.superEnergy);
        float y = GameHost.Ball.transform.position.y;
        GameHost.Wait(0.5f);
        Assert.Equal(y, GameHost.Ball.transform.position.y);
        Assert.Equal(0.5f, Time.timeScale);
        Until(() => Time.timeScale == 3.5f, false);

        // Each plat it lands on breaks, whatever colour is under the ball, and takes 20 energy.
        var landings = new List<(char under, int energy)>();
        for (int plat = Logic.arrivePlat + 1; change.isSuper; plat++)
        {
            landings.Add((GameHost.Ring()[0], change.superEnergy));
            Until(() => Logic.arrivePlat == plat, false);
        }
        Assert.Equal(new[] { 100, 80, 60, 40, 20 }, landings.Select(l => l.energy));
        Assert.Contains(landings, l => !TestGame.Safe(l.under));
        Assert.Equal(6, Logic.arrivePlat);

        Assert.False(blur.enabled);
        Assert.Equal(GameManager.value.timeScale, Time.timeScale);
        GameHost.Wait(0.1f);
        Assert.True(GameHost.Ball.GetComponent<Rigidbody>().velocity.y > 0);
        Assert.Empty(EngineLoop.exceptions);
    }

    [Fact]
    public void SpecialLevelTakesItsColoursPlatsPartsAndTurnsFromItsFileAndSavesItsDroppingIndex()
    {
        LevelProperty file = JsonUtility.FromJson<LevelProperty>(
            File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "SpecialLevels", "level_3.json")));
        Launch(file.level);
        Assert.Equal(file.colorNums, Logic.levelColors.Length);
        Assert.Equal(file.platNums, Logic.plats.Length);

        for (int plat = 1; plat < file.platNums; plat++)
        {
            // The ring reads the file's parts backwards, from some part on.
            string parts = new string(file.plats[plat].parts.Reverse().Select(p => p == -1 ? 'r' : p == 99 ? 't' : (char)('0' + p)).ToArray());
            Assert.Contains(PlayTo(plat), parts + parts);
            Assert.Equal(0, Mathf.DeltaAngle(60 - 30 * file.plats[plat].startIndex, Logic.plats[plat].transform.localEulerAngles.y), 2);
        }
        Until(() => GameHost.Up(GameHost.PanelSuccess));

        Assert.Equal(0, PlayerPrefs.GetInt("save - dropping", -1));
        Assert.Empty(EngineLoop.exceptions);

        // A lower index than the saved one, set before any read after a restart, leaves it saved.
        PlayerPrefs.SetInt("save - dropping", 1);
        PlayerPrefs.Save();
        TestGame.Restart();
        GameManager.userData.dropping = 0;
        Assert.Equal(1, PlayerPrefs.GetInt("save - dropping", -1));
    }

    [Fact]
    public void LevelMapMarksPassedLevelsWhiteAndPointsAtTheCurrentOneWhoseSpecialMarkerSpinsUntilPassed()
    {
        Launch(3);
        Color[] colors = GameHost.LevelSigns.Select(s => s.image.color).ToArray();
        Assert.Equal(new[] { Color.white, Color.white, Color.white, GameHost.LevelColors[3], Color.gray }, colors);
        Assert.Equal(GameHost.LevelSigns[3].transform.localPosition.y, GameHost.LevelPointer.localPosition.y);
        RectTransform spinner = GameHost.LevelSigns[3].sign;
        float angle = spinner.localEulerAngles.z;
        GameHost.Wait(1);
        Assert.True(spinner.gameObject.activeSelf && spinner.localEulerAngles.z != angle);

        Until(() => GameManager.userData.level == 4 && !Logic.gameOver);

        Assert.Equal(new[] { Color.white, GameHost.LevelColors[0] }, GameHost.LevelSigns.Skip(3).Select(s => s.image.color));
        Assert.Equal(GameHost.LevelSigns[4].transform.localPosition.y, GameHost.LevelPointer.localPosition.y);
        Assert.False(spinner.gameObject.activeSelf);
        Assert.Empty(EngineLoop.exceptions);
    }

    [Fact]
    public void JumpPlatTutorialHasASuperRingAndWhitePlatsThatBounceWithoutScoringAndRecolourOnce()
    {
        TestGame.Launch(jumpPlats: true);
        Assert.Equal(17, Logic.plats.Length);
        Assert.Equal("SSSSSSSSSSSS", PlayTo(8));
        string ring = PlayTo(14);
        Assert.Contains('w', ring);
        Assert.False(PlatChange.GetInstance().isSuper);
        int score = Score;
        char ball = TestGame.BallColor;

        // The first landing recolours the white path: one part turns rainbow, one takes the ball's colour.
        Aim('w', () => GameHost.Ring().Count(c => c == 'r') > ring.Count(c => c == 'r'));
        Assert.True(GameHost.Ball.GetComponent<Rigidbody>().velocity.y > 0);
        string recoloured = GameHost.Ring();
        Assert.True(recoloured.Count(c => c == ball) > ring.Count(c => c == ball));
        GameHost.Wait(3);

        Assert.Equal(recoloured, GameHost.Ring());
        Assert.Equal(score, Score);
        Assert.Equal(13, Logic.arrivePlat);
        Assert.False(Logic.gameOver);
        Assert.Empty(EngineLoop.exceptions);
    }

    [Fact]
    public void WithJumpPlatsEveryThirdPlatOfSavedLevelTwoIsWhite()
    {
        Launch(2, jumpPlats: true);

        var whitePlats = Enumerable.Range(0, Logic.plats.Length).Where(plat => PlayTo(plat).Contains('w')).ToArray();

        Assert.Equal(new[] { 3, 6, 9, 12 }, whitePlats);
        Assert.Empty(EngineLoop.exceptions);
    }
}

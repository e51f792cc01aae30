/*
 * Starts the game from empty saved data and follows the launch: an SDK init and a splash ad
 * request while the Load scene fills its bar, then the Main scene taking over with its camera,
 * background and one banner request, and the start panel showing level 1, next 2, zero scores and
 * a twelve-sector ring holding the ball's colour.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Random = UnityEngine.Random;

public class LaunchTests
{
    [Fact]
    public void LaunchLoadsMainBehindTheLoadingScreenAndShowsTheStartPanel()
    {
        PlayerPrefs.DeleteAll();
        PlayerPrefs.Save();
        Random.InitState(1);
        GameHost.Start();
        GameHost.Wait(1);
        Assert.Equal(Application.version, GameHost.Version.text);
        Assert.Equal(new[] { "sdkInit(\"AndroidManager\")", "ShowFetchSplashAD(\"YOUR_SPLASH_AD_ID\")" }, TestGame.Calls());
        Assert.Equal("Load", SceneManager.GetActiveScene().name);
        Transform bar = GameHost.LoadBar.transform.parent;
        // After 1 s the bar's parent is still scaled below full width; at 20 s it and the fill are
        // complete.
        Assert.True(bar.localScale.x < 1);

        GameHost.Wait(19);
        Assert.Equal(Vector3.one, bar.localScale);
        Assert.Equal(1f, GameHost.LoadBar.fillAmount);
        Scene main = SceneManager.GetActiveScene();
        Assert.Equal("Main", main.name);
        Assert.False(SceneManager.GetSceneByName("Load").isLoaded);
        Assert.True(Camera.main.gameObject.scene == main);
        Assert.True(GameObject.Find("BGCanvas").scene == main);
        Assert.NotNull(GameObject.Find("Cloud0"));
        Assert.Equal(1, TestGame.Calls().Count(c => c.StartsWith("ShowVivoBannerAd")));

        Assert.True(GameHost.Up(GameHost.PanelOpen));
        Assert.Equal(new[] { "1", "2", "0", "0" },
            new[] { GameHost.CurrentLevel.text, GameHost.NextLevel.text, GameHost.CurrentScore.text, GameHost.BestScore.text });
        string ring = GameHost.Ring();
        Assert.Equal(12, ring.Length);
        Assert.Contains(TestGame.BallColor, ring);
        Assert.Empty(EngineLoop.exceptions);
    }
}

using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Random = UnityEngine.Random;

// The engine stand-in is global state: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts a fresh game through the example's scene builder and loop, seeded, with cleared prefs,
/// and plays it as a user would, through drags, clicks and keys.</summary>
public static class TestGame
{
    public static void Launch(bool jumpPlats = false, int seed = 1)
    {
        PlayerPrefs.DeleteAll();
        PlayerPrefs.Save();
        Random.InitState(seed);
        Restart(jumpPlats);
    }

    /// <summary>A new start of the program, keeping what was saved.</summary>
    public static void Restart(bool jumpPlats = false)
    {
        GameHost.Start(jumpPlats);
        GameHost.Wait(20);
    }

    public static string[] Calls()
    {
        return AndroidActivity.Calls.Select(AndroidActivity.Format).ToArray();
    }

    public static int Count(string call)
    {
        return Calls().Count(c => c == call);
    }

    /// <summary>Pixels of drag that turn the tower by the given degrees, the swipe threshold included.</summary>
    public static float Pixels(float degrees)
    {
        return degrees / (360f / Screen.width * GameManager.value.rotateSpeed) + Math.Sign(degrees) * ParamManager.instance.minParamRotate;
    }

    public static char BallColor
    {
        get { return GameHost.ColorCode(GameHost.Ball.color); }
    }

    /// <summary>Turns the tower the shortest way so that the first sector the test wants is under the ball;
    /// false when the ring has none.</summary>
    public static bool Steer(Func<char, bool> wanted)
    {
        string ring = GameHost.Ring();
        int k = Enumerable.Range(0, 12).FirstOrDefault(i => wanted(ring[i]), -1);
        if (k < 0)
        {
            return false;
        }
        if (k > 0)
        {
            GameHost.Drag(Pixels(k <= 6 ? 30 * k : -30 * (12 - k)));
        }
        return true;
    }

    /// <summary>A sector the ball passes safely: its own colour, a gap, a rainbow part, a super item or the finish.</summary>
    public static bool Safe(char sector)
    {
        return sector == BallColor || ".rSF".IndexOf(sector) >= 0;
    }

    public static bool Dropped
    {
        get { return !GameHost.Ball.GetComponent<Rigidbody>().isKinematic; }
    }

    /// <summary>Drops the ball and steers it down safe sectors until the level is over (won or failed).</summary>
    public static void PlayLevel(float timeout = 60)
    {
        Steer(Safe);
        if (!Dropped)
        {
            GameHost.Drag(Pixels(360));
        }
        for (float t = 0; t < timeout && !GameManager.mainLogic.gameOver; t += EngineLoop.FrameTime)
        {
            Steer(Safe);
            EngineLoop.Step();
        }
    }
}

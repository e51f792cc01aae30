using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is global state: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts a fresh game through the example's scene builder and loop, seeded, with cleared prefs.</summary>
public static class TestGame
{
    public static void Launch(bool jumpPlats = false, int seed = 1)
    {
        PlayerPrefs.DeleteAll();
        PlayerPrefs.Save();
        Random.InitState(seed);
        GameHost.Start(jumpPlats);
        GameHost.Wait(20);
    }

    public static void Restart(bool jumpPlats = false)
    {
        GameHost.Start(jumpPlats);
        GameHost.Wait(20);
    }

    public static string[] Calls()
    {
        return AndroidActivity.Calls.Select(c => AndroidActivity.Format(c)).ToArray();
    }
}

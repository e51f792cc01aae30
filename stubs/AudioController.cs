// Replaces ClockStone's AudioController (Audio Toolkit): the sound device stand-in; nothing is heard, played ids and category volumes are kept so they can be observed.
using System.Collections.Generic;

public static class AudioController
{
    public static readonly List<string> Played = new List<string>();

    private static readonly Dictionary<string, float> volumes = new Dictionary<string, float>();

    public static void Play(string audioID)
    {
        Played.Add(audioID);
    }

    public static void SetCategoryVolume(string category, float volume)
    {
        volumes[category] = volume;
    }

    public static float GetCategoryVolume(string category)
    {
        float v;
        return volumes.TryGetValue(category, out v) ? v : 1f;
    }

    // Called by the engine loop when the host simulates a fresh program start.
    public static void ResetState()
    {
        Played.Clear();
        volumes.Clear();
    }
}

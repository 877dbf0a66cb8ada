using UnityEngine;

/// <summary>
/// The player's saved progress, kept in PlayerPrefs so that it outlives a scene and a run.
/// </summary>
public class Preferences
{
    public static readonly Preferences Instance = new Preferences();

    // The chosen level, counted from 1.
    public int Level
    {
        get { return PlayerPrefs.GetInt("Level", 1); }
        set { PlayerPrefs.SetInt("Level", value); }
    }

    // The newest level that may be played.
    public int LevelUnlock
    {
        get { return PlayerPrefs.GetInt("LevelUnlock", 1); }
        set { PlayerPrefs.SetInt("LevelUnlock", value); }
    }

    // Menu visits.
    public int RateUs
    {
        get { return PlayerPrefs.GetInt("RateUs", 0); }
        set { PlayerPrefs.SetInt("RateUs", value); }
    }
}

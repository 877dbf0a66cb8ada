using UnityEngine;

public static class YHGameSet
{
    /// <summary>
    /// The saved mute state.
    /// </summary>
    public static bool isMute
    {
        get { return PlayerPrefs.GetInt("isMute", 0) == 1; }
        set { PlayerPrefs.SetInt("isMute", value ? 1 : 0); }
    }
}

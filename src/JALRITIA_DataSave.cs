using UnityEngine;

public static class JALRITIA_DataSave
{
    /// <summary>
    /// The saved gold, 0 when there is none.
    /// </summary>
    public static int GetGold()
    {
        return PlayerPrefs.GetInt("Gold", 0);
    }
}

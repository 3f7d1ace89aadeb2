using UnityEngine;

public class Util
{
    /// <summary>
    /// The saved level; 1 when nothing is saved yet.
    /// </summary>
    public static int GetLevel()
    {
        return PlayerPrefs.GetInt("level", 1);
    }

    public static void SetLevelToStorage(int level)
    {
        PlayerPrefs.SetInt("level", level);
    }
}

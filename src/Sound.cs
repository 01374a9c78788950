using UnityEngine;

public class Sound
{
    /// <summary>
    /// The stored sound setting: on unless stored as 0.
    /// </summary>
    public static bool IsEnabled()
    {
        return PlayerPrefs.GetInt("Sound", 1) != 0;
    }
}

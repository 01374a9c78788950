using UnityEngine;

public class Vibro
{
    /// <summary>
    /// The stored vibration setting: on unless stored as 0.
    /// </summary>
    public static bool IsEnabled()
    {
        return PlayerPrefs.GetInt("Vibro", 1) != 0;
    }
}

using UnityEngine;

public class RateMessageControl
{
    /// <summary>
    /// Adds one to the stored launch count.
    /// </summary>
    public static void IncreaseGameLaunchCount()
    {
        PlayerPrefs.SetInt("GameLaunchCount", PlayerPrefs.GetInt("GameLaunchCount") + 1);
    }
}

/*
 * Runs the launch splash. On start it bumps the launch counter, stores the detected language in
 * the game settings and shows the Russian or English splash. After 3.5 seconds it loads the Menu
 * scene.
 */
using System.Collections;
using UnityEngine;

public class Splash : MonoBehaviour
{
    public GameObject SplashRU;
    public GameObject SplashEN;

    void Start()
    {
        RateMessageControl.IncreaseGameLaunchCount();
        LanguageDetect();
        ShowSplashByLanguage();
        StartCoroutine(ShowLogosAndLoadGame());
    }

    IEnumerator ShowLogosAndLoadGame()
    {
        yield return new WaitForSeconds(3.5f);
        Application.LoadLevel("Menu");
    }
    

    void ShowSplashByLanguage()
    {
        // Reads the engine's system language directly rather than the stored setting. Russian,
        // Ukrainian and Belarusian show SplashRU, and every other language shows SplashEN.
        if (Application.systemLanguage == SystemLanguage.Russian || Application.systemLanguage == SystemLanguage.Ukrainian || Application.systemLanguage == SystemLanguage.Belarusian)
        {
            SplashRU.SetActive(true);
            SplashEN.SetActive(false);
        }
        else
        {
            SplashRU.SetActive(false);
            SplashEN.SetActive(true);
        }
    }

    void LanguageDetect()
    {
        // Off Android there is no Java bridge; the engine's system language names it in English too.
        string hostLanguage = Application.systemLanguage.ToString();
        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidJavaClass localeClass = new AndroidJavaClass("java/util/Locale");
            AndroidJavaObject localeInstance = localeClass.CallStatic<AndroidJavaObject>("getDefault");
            AndroidJavaObject locale = localeClass.GetStatic<AndroidJavaObject>("US");
            // Asks the default Java locale for its language name written in the US locale, so a
            // Russian device yields "Russian" and matches the string test below.
            hostLanguage = localeInstance.Call<string>("getDisplayLanguage", locale);
        }

        // Only the exact name Russian stores Russian. Any other name, Ukrainian included, stores
        // English, even when the splash above shows the Russian art.
        if ( hostLanguage == "Russian" )
        {
            GameSettings.Current.Language = "Russian";
        }
        else
        {
            GameSettings.Current.Language = "English";
        }
    }
}

/*
 * Shows a splash picture that depends on the system language, then switches to the Game scene. The
 * Start coroutine loads it after 2 seconds and the FixedUpdate countdown after 1.5 seconds, and
 * both paths disable ads.
 */
using System.Collections;
using UnityEngine;

public class Head : MonoBehaviour
{
    public Texture SplashRU;
    public Texture SplashEN;
    private float leftTime = 1.5f;

    void Awake()
    {
        // Any language other than Russian gets the English splash.
        if (Application.systemLanguage.ToString() == "Russian")
        {
            gameObject.renderer.material.mainTexture = SplashRU;
        }
        else
        {
            gameObject.renderer.material.mainTexture = SplashEN;
        }   
    }
    // Use this for initialization
    IEnumerator Start()
    {
        AdvertisementHandler.DisableAds();
        yield return new WaitForSeconds(2);
        Resources.UnloadUnusedAssets();
        Application.LoadLevel("Game");
    }

    void FixedUpdate()
    {
        leftTime -= Time.deltaTime;
        if (leftTime <= 0)
        {
            Resources.UnloadUnusedAssets();
            Application.LoadLevel("Game");
            AdvertisementHandler.DisableAds();
            AdvertisementHandler.HideAds();
        }
    }


}

/*
 * Checks the start scenes and the Game scene's setup. Splash picks its art and language from the
 * UI culture, adds one to the launch count and loads Menu between 3.4 and 3.6 seconds. Head shows
 * the texture for the language and turns ads off before loading Game. Game shows a bottom centred
 * banner and keeps the screen awake. Each test sets the culture, platform, ads or sleep timeout
 * before loading, so the result must come from the scene.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

public class StartTests : Scenes
{
    [Theory]
    [InlineData("ru-RU", "SplashRU", "SplashEN", "Russian", RuntimePlatform.Android)]
    [InlineData("uk-UA", "SplashRU", "SplashEN", "English", RuntimePlatform.Android)]
    [InlineData("en-US", "SplashEN", "SplashRU", "English", RuntimePlatform.Android)]
    [InlineData("ru-RU", "SplashRU", "SplashEN", "Russian", RuntimePlatform.IPhonePlayer)]
    public void SplashShowsLanguageCountsLaunchAndLoadsMenu(string culture, string shown, string hidden, string language, RuntimePlatform platform)
    {
        CultureInfo.CurrentUICulture = new CultureInfo(culture);
        Application.platform = platform;
        // PlayerPrefs keeps the count between tests, so the test expects the count read before
        // loading plus one.
        int launches = PlayerPrefs.GetInt("GameLaunchCount");

        Run("load Splash");
        Assert.NotNull(GameObject.Find(shown));
        Assert.Null(GameObject.Find(hidden));
        Assert.Equal(language, GameSettings.Current.Language);
        Assert.Equal(launches + 1, PlayerPrefs.GetInt("GameLaunchCount"));

        Run("wait 3.4");
        Assert.Equal("Splash", Player.Level);
        Run("wait 0.2");
        Assert.Equal("Menu", Player.Level);
    }

    [Theory]
    [InlineData("ru-RU", "SplashRU")]
    [InlineData("en-US", "SplashEN")]
    public void HeadShowsLanguageTextureWithoutAdsThenLoadsGame(string culture, string texture)
    {
        CultureInfo.CurrentUICulture = new CultureInfo(culture);
        // Ads are turned on first, so Enabled being false proves Head turned them off.
        AdvertisementHandler.EnableAds();

        Run("load Head");
        Assert.Equal(texture, TextureOf("Head"));
        Assert.False(AdvertisementHandler.Enabled);

        string output = Run("wait 1.6");
        Assert.Equal("Game", Player.Level);
        // The output of the wait must log the ads hiding before the Game level loads.
        Assert.True(output.IndexOf("Ads hide") < output.IndexOf("Loaded level Game"));
    }

    [Fact]
    public void GameSceneShowsBottomCentredBanner()
    {
        // Ads start off, so the banner must be shown by the Game scene.
        AdvertisementHandler.DisableAds();

        LoadGame();
        Assert.True(AdvertisementHandler.Shown);
        Assert.Equal(AdvertisementHandler.Position.BOTTOM, AdvertisementHandler.Vertical);
        Assert.Equal(AdvertisementHandler.Position.CENTER_HORIZONTAL, AdvertisementHandler.Horizontal);
    }

    [Fact]
    public void GameSceneKeepsScreenAwake()
    {
        Screen.sleepTimeout = 0;

        LoadGame();
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
    }
}

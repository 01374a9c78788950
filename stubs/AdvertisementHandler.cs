// Stand-in for the ad plug-in: no ads are served. It keeps the banner's settings and state,
// and prints a line at each change; the banner counts as shown only after Instantiate,
// EnableAds and ShowAds.
using System;

public static class AdvertisementHandler
{
    public enum AdvSize { BANNER }
    public enum AdvOrientation { VERTICAL }
    public enum Position { BOTTOM, CENTER_HORIZONTAL }
    public enum AnimationInType { SLIDE_IN_LEFT }
    public enum AnimationOutType { FADE_OUT }
    public enum LevelOfDebug { LOW }

    public static bool Instantiated, Enabled, Visible;
    public static Position Vertical, Horizontal;

    public static bool Shown
    {
        get { return Instantiated && Enabled && Visible; }
    }

    public static void Instantiate(string adUnitId, AdvSize size, AdvOrientation orientation, Position vertical, Position horizontal, bool testing, AnimationInType animationIn, AnimationOutType animationOut, LevelOfDebug debug)
    {
        Instantiated = true;
        Vertical = vertical;
        Horizontal = horizontal;
        Print("instantiated " + size + " " + vertical + " " + horizontal);
    }

    public static void EnableAds()
    {
        Enabled = true;
        Print("enabled");
    }

    public static void DisableAds()
    {
        Enabled = false;
        Print("disabled");
    }

    public static void ShowAds()
    {
        Visible = true;
        Print("show");
    }

    public static void HideAds()
    {
        Visible = false;
        Print("hide");
    }

    static void Print(string change)
    {
        Console.WriteLine("Ads " + change + (Shown ? ", banner shown" : ", banner hidden"));
    }
}

/*
 * Drives the Game scene through the host's commands and through hand-made Player frames, then
 * reads static game state to check it. That state includes Wolf.wolfPosition, Game.pause,
 * Game.setGame and Game.score. Game.pause is true while a round runs and false while the pause
 * menu is open. GameObject.Find only returns active objects, so a null PauseMenu means the menu is
 * closed.
 */
using UnityEngine;
using Xunit;

public class ControlTests : Scenes
{
    [Fact]
    public void CatcherButtonsMoveToTheirCornerWithClickAndVibration()
    {
        LoadGame();
        // A round has to be running before corner presses move the catcher, as
        // CatcherStaysOutsideRoundAndWhilePaused shows.
        Run("press PushButtonGameA");

        // The expected corners follow the EggPos chute numbering: 1 LD, 2 LU, 3 RU, 4 RD.
        foreach ((string method, int corner) in new[] { ("PushLeftBtnDown", 1), ("PushLeftBtnUp", 2), ("PushRightBtnUp", 3), ("PushRightBtnDown", 4) })
        {
            string output = Run("press " + method);
            Assert.Equal(corner, Wolf.wolfPosition);
            Assert.Contains("Sound Click", output);
            Assert.Contains("Vibrate 50 ms", output);
        }
        // The loop ends on corner 4, so the right wolf and the lower-right bug show. WolfL and
        // BugLU, which BuildGame creates at full scale, are hidden.
        Assert.True(Shown("WolfR") && Shown("BugRD"));
        Assert.False(Shown("WolfL") || Shown("BugLU"));
    }

    [Fact]
    public void KeypadMovesSilentlyAndEscapeWorksTheMenu()
    {
        LoadGame();
        Run("press PushButtonGameA");

        foreach ((string key, int corner) in new[] { ("Keypad1", 1), ("Keypad4", 2), ("Keypad6", 3), ("Keypad3", 4) })
        {
            Assert.DoesNotContain("Sound", Run("key " + key));
            Assert.Equal(corner, Wolf.wolfPosition);
        }

        // Escape is set by hand rather than through "key", so the frame between key down and key
        // up can be checked. The down frame opens the menu and shows the tapped texture; the up
        // frame restores the plain one.
        Player.KeyDown = KeyCode.Escape;
        Player.Frame();
        Assert.NotNull(GameObject.Find("PauseMenu"));
        Assert.False(Game.pause);
        Assert.Equal("button_white_tap", TextureOf("PauseButton"));
        Player.KeyUp = KeyCode.Escape;
        Player.Frame();
        Assert.Equal("button_white", TextureOf("PauseButton"));

        Run("key Escape");
        Assert.Null(GameObject.Find("PauseMenu"));
        Assert.True(Game.pause);
    }

    [Fact]
    public void ModeButtonsStartFreshRoundAndHideMenu()
    {
        LoadGame();
        Run("press PushMenuButton");
        // The score is set by hand so that the next step can show that starting mode B zeroes it.
        Game.score = 5;

        Run("press PushButtonGameB");
        Assert.Equal(2, Game.setGame);
        Assert.Equal(0, Game.score);
        Assert.True(Game.pause);
        Assert.Null(GameObject.Find("PauseMenu"));

        Run("press PushButtonGameA");
        Assert.Equal(1, Game.setGame);
    }

    [Fact]
    public void MenuButtonPausesAndResumes()
    {
        LoadGame();
        Run("press PushButtonGameA", "press PushMenuButton");
        Assert.NotNull(GameObject.Find("PauseMenu"));
        Assert.False(Game.pause);

        Run("press PushMenuButton");
        Assert.Null(GameObject.Find("PauseMenu"));
        Assert.True(Game.pause);
    }

    [Fact]
    public void EveryTenthCheatPressFlipsCheatMode()
    {
        LoadGame();
        // Cheat mode is on from the 10th press through the 19th and off again at the 20th.
        // RabbitBell0 is found only while cheat mode is on.
        for (int press = 1; press <= 20; press++)
        {
            Run("press PushCheatSwitch");
            Assert.Equal(press >= 10 && press < 20, GameSettings.Current.CheatMode);
            Assert.Equal(press >= 10 && press < 20, GameObject.Find("RabbitBell0") != null);
        }
    }

    [Fact]
    public void CornerTapsMoveDuringRoundAndModeTapsStartIt()
    {
        LoadGame();
        // Before any round a tap on ButtonRU leaves the catcher at 2.
        Run("tap ButtonRU");
        Assert.Equal(2, Wolf.wolfPosition);

        Run("tap ButtonGameA");
        Assert.Equal(1, Game.setGame);
        // The mouse is driven by hand to inspect the button between frames: it shows
        // button_red_tap in the down frame and button_red again after the up frame.
        Player.MousePosition = GameObject.Find("ButtonRU").transform.position;
        Player.MouseDown = true;
        Player.Frame();
        Assert.Equal(3, Wolf.wolfPosition);
        Assert.True(Shown("WolfR") && Shown("BugRU"));
        Assert.Equal("button_red_tap", TextureOf("ButtonRU"));
        Player.MouseUp = true;
        Player.Frame();
        Assert.Equal("button_red", TextureOf("ButtonRU"));
    }

    [Fact]
    public void CatcherStaysOutsideRoundAndWhilePaused()
    {
        LoadGame();
        // Outside a round, none of a press, a key or a tap moves the catcher. After Escape pauses
        // the round, they still do not.
        Run("press PushRightBtnDown", "key Keypad3", "tap ButtonRD");
        Assert.Equal(2, Wolf.wolfPosition);

        Run("press PushButtonGameA", "key Escape", "press PushRightBtnDown", "key Keypad3", "tap ButtonRD");
        Assert.Equal(2, Wolf.wolfPosition);
    }

    [Fact]
    public void StoredSettingsSilenceClickAndVibration()
    {
        LoadGame();
        // Each setting is put back right after its run, since the stub's PlayerPrefs lives in
        // static memory shared by every test.
        PlayerPrefs.SetInt("Sound", 0);
        string output = Run("press PushLeftBtnDown");
        PlayerPrefs.SetInt("Sound", 1);
        Assert.DoesNotContain("Sound Click", output);
        Assert.Contains("Vibrate", output);

        PlayerPrefs.SetInt("Vibro", 0);
        output = Run("press PushLeftBtnDown");
        PlayerPrefs.SetInt("Vibro", 1);
        Assert.Contains("Sound Click", output);
        Assert.DoesNotContain("Vibrate", output);
    }

    [Fact]
    public void EscapeWaitsForAnimationsAndModeTapsForMenu()
    {
        LoadGame();
        Run("press PushButtonGameA");
        // While the rabbit or chicken animation flags are up, Escape opens no menu.
        Game.RabitState = true;
        Run("key Escape");
        Assert.Null(GameObject.Find("PauseMenu"));

        Game.RabitState = false;
        RunChickenRight.go = 1;
        Run("key Escape");
        Assert.Null(GameObject.Find("PauseMenu"));

        // "wait 1" runs Math.Round(1 / 0.02) = 50 frames, after which Escape is expected to open
        // the menu.
        Run("wait 1", "key Escape");
        Assert.NotNull(GameObject.Find("PauseMenu"));
        Game.score = 7;
        // With the menu open, a tap on ButtonGameB changes neither the mode nor the score, unlike
        // the direct "press PushButtonGameB" call earlier.
        Run("tap ButtonGameB");
        Assert.Equal(1, Game.setGame);
        Assert.Equal(7, Game.score);
    }
}

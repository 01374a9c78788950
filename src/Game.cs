/*
 * Routes player input to the GameBoard component on the same GameObject. The on-screen button
 * handlers pass each press to the board and add a click sound and vibration when those are
 * enabled. Update polls the numeric keypad and Escape every frame and makes the same board calls
 * with no feedback. Static fields hold round state that other scripts share. A hidden counter
 * toggles cheat mode and its bell object on every tenth press.
 */
using UnityEngine;

public class Game : MonoBehaviour
{
    [Header("Links")]
    public GameObject PauseMenu;

    /// <summary>
    /// The round's shared state: setGame is the mode (0 none, 1 Game A, 2 Game B), pause is true
    /// while the round runs, cesc is 1 while the pause menu is open.
    /// </summary>
    public static int setGame, cd, cs, ce, cp, cst, difficult, control, cesc, brokenEgg, score, RabbitT;
    public static float speed;
    public static bool pause, gameOver, RabitState, RabitTime;

    /// <summary>
    /// Fetched once in Start, and every handler calls through it, so a GameBoard must sit on this
    /// same GameObject.
    /// </summary>
    private GameBoard Board;
    /// <summary>
    /// Counts cheat-switch presses since the last toggle; it is reset to 0 each time it reaches 10.
    /// </summary>
    private int CheatCounter;

    void Start()
    {
        // Stops the device screen from sleeping while this scene runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        Board = gameObject.GetComponent<GameBoard>();
    }

    void Update()
    {
        ControlGame();
    }
    
    public void PushCheatSwitch()
    {
        CheatCounter = CheatCounter + 1;

        // The tenth press flips CheatMode. From off, it shows RabbitBell0 and turns cheats on.
        // Resetting the counter here keeps the next check from also matching and flipping it
        // straight back.
        if (CheatCounter == 10 && !GameSettings.Current.CheatMode)
        {
            Board.RabbitBell0.SetActive(true);
            GameSettings.Current.CheatMode = true;
            CheatCounter = 0;
        }

        // From on, the tenth press hides the bell and turns cheats off. Example: presses 1 to 9
        // change nothing, press 10 toggles, and press 20 toggles again.
        if (CheatCounter == 10 && GameSettings.Current.CheatMode)
        {
            Board.RabbitBell0.SetActive(false);
            GameSettings.Current.CheatMode = false;
            CheatCounter = 0;
        }
    }

    public void PushRightBtnUp()
    {
        // The board action runs before the feedback, and all four direction handlers share this
        // shape.
        Board.ClickRightButtonUp();
        
        if (Sound.IsEnabled())
        {
            // Looks up the object named Click on every press and plays its audio source.
            GameObject ClickSound = GameObject.Find("Click");
            ClickSound.audio.Play();
        }
        
        if (Vibro.IsEnabled())
        {
            Vibration.Vibrate(50);
        }
    }

    public void PushRightBtnDown()
    {
        Board.ClickRightButtonDown();
        
        if (Sound.IsEnabled())
        {
            GameObject ClickSound = GameObject.Find("Click");
            ClickSound.audio.Play();
        }

        if (Vibro.IsEnabled())
        {
            Vibration.Vibrate(50);
        }
    }

    public void PushLeftBtnUp()
    {
        Board.ClickLeftButtonUp();

        if (Sound.IsEnabled())
        {
            GameObject ClickSound = GameObject.Find("Click");
            ClickSound.audio.Play();
        }

        if (Vibro.IsEnabled())
        {
            Vibration.Vibrate(50);
        }
    }

    public void PushLeftBtnDown()
    {
        Board.ClickLeftButtonDown();
        
        if (Sound.IsEnabled())
        {
            GameObject ClickSound = GameObject.Find("Click");
            ClickSound.audio.Play();
        }

        if (Vibro.IsEnabled())
        {
            Vibration.Vibrate(50);
        }
    }

    public void PushButtonGameA()
    {
        if (Sound.IsEnabled())
        {
            GameObject ClickSound = GameObject.Find("Click");
            ClickSound.audio.Play();
        }

        if (Vibro.IsEnabled())
        {
            Vibration.Vibrate(50);
        }

        // The mode handlers give feedback first, then start the mode on the board, then hide the
        // pause menu if it is showing.
        Board.ClickGameAButton();

        if (PauseMenu.activeInHierarchy)
        {
            PauseMenu.SetActive(false);
        }
    }

    public void PushButtonGameB()
    {
        if (Sound.IsEnabled())
        {
            GameObject ClickSound = GameObject.Find("Click");
            ClickSound.audio.Play();
        }

        if (Vibro.IsEnabled())
        {
            Vibration.Vibrate(50);
        }

        Board.ClickGameBButton();

        if (PauseMenu.activeInHierarchy)
        {
            PauseMenu.SetActive(false);
        }
    }

    public void PushMenuButton()
    {
        if (Sound.IsEnabled())
        {
            GameObject ClickSound = GameObject.Find("Click");
            ClickSound.audio.Play();
        }

        if (Vibro.IsEnabled())
        {
            Vibration.Vibrate(50);
        }

        // Unlike the mode handlers, this one leaves PauseMenu untouched.
        Board.ClickMenuButton();
    }
    
    /// <summary>
    /// Called once per frame from Update. Keypad 4, 1, 6 and 3 map to left-up, left-down, right-up
    /// and right-down, the same board calls as the on-screen buttons but with no sound or
    /// vibration.
    /// </summary>
    public void ControlGame()
    {
        if (Input.GetKeyDown(KeyCode.Keypad4))
        {
            Board.ClickLeftButtonUp();
        }

        if (Input.GetKeyDown(KeyCode.Keypad1))
        {
            Board.ClickLeftButtonDown();
        }

        if (Input.GetKeyDown(KeyCode.Keypad6))
        {
            Board.ClickRightButtonUp();
        }

        if (Input.GetKeyDown(KeyCode.Keypad3))
        {
            Board.ClickRightButtonDown();
        }

        // Escape opens the menu only when no egg-break, chicken or add-lives animation is playing,
        // so a press during those is ignored.
        if (Input.GetKeyDown(KeyCode.Escape) && !Board.EggBrokeAnimationActive && !Board.ChickenAnimationActive && !Board.AddLivesAnimationActive)
        {
            Board.ClickMenuButton();
        }

        // The release is passed on whatever the animation flags are, so the board gets a release
        // even when the press was ignored.
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            Board.UnClickPauseButtonFromKeyboard();
        }
    }
}

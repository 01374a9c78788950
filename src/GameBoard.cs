using UnityEngine;

/// <summary>
/// The board behind Game's buttons and keys, and the egg round: every Game.speed seconds a step
/// moves the eggs down their chutes, where the catcher catches them or they break, and the hens
/// lay.
/// </summary>
public class GameBoard : MonoBehaviour
{
    [Header("Links")]
    public GameObject RabbitBell0;
    public GameObject PauseButton;
    public Wolf Wolf;

    private float leftTime;
    private int livesBackAt;

    /// <summary>
    /// The rabbit rings over a broken egg until the chicken has run.
    /// </summary>
    public bool EggBrokeAnimationActive
    {
        get { return Game.RabitState; }
    }

    public bool ChickenAnimationActive
    {
        get { return RunChikenLeft.go == 1 || RunChickenRight.go == 1; }
    }

    /// <summary>
    /// Up from the catch that gave the broken eggs back until the next step.
    /// </summary>
    public bool AddLivesAnimationActive
    {
        get { return livesBackAt != 0 && livesBackAt == Game.score; }
    }

    public void ClickLeftButtonUp()
    {
        MoveCatcher(2);
    }

    public void ClickLeftButtonDown()
    {
        MoveCatcher(1);
    }

    public void ClickRightButtonUp()
    {
        MoveCatcher(3);
    }

    public void ClickRightButtonDown()
    {
        MoveCatcher(4);
    }

    public void ClickGameAButton()
    {
        StartRound(1);
    }

    public void ClickGameBButton()
    {
        StartRound(2);
    }

    /// <summary>
    /// Opens the pause menu and pauses the round, or closes it and resumes.
    /// </summary>
    public void ClickMenuButton()
    {
        GameObject menu = gameObject.GetComponent<Game>().PauseMenu;
        bool open = !menu.activeInHierarchy;
        menu.SetActive(open);
        Game.pause = !open;
        Game.cesc = open ? 1 : 0;
        PauseButton.renderer.material.mainTexture = (Texture)Resources.Load("button_white_tap");
    }

    public void UnClickPauseButtonFromKeyboard()
    {
        PauseButton.renderer.material.mainTexture = (Texture)Resources.Load("button_white");
    }

    void Update()
    {
        if (Input.GetMouseButtonUp(0))
        {
            UnClickPauseButtonFromKeyboard();
        }
    }

    void FixedUpdate()
    {
        leftTime -= Time.deltaTime;
        if (leftTime > 0 || Game.setGame == 0 || !Game.pause || Game.brokenEgg >= 3 || ChickenAnimationActive)
        {
            return;
        }
        leftTime = Game.speed;
        bool addingLives = AddLivesAnimationActive;
        livesBackAt = 0;
        if (addingLives)
        {
            return;
        }

        foreach (GameObject egg in EggPos.allActiveEggs.ToArray())
        {
            EggPos pos = egg.GetComponent<EggPos>();
            pos.place++;
            if (pos.place > 4)
            {
                LeaveChute(pos.chute);
                Destroy(egg);
                EggPos.allActiveEggs.Remove(egg);
            }
        }

        Chicken.ago++;
        if (Chicken.ago >= (Game.setGame == 1 ? 2 : 1))
        {
            GameObject egg = new GameObject("Egg");
            egg.AddComponent<EggPos>().chute = Random.Range(1, 5);
            EggPos.allActiveEggs.Add(egg);
            Chicken.ago = 0;
        }
    }

    /// <summary>
    /// An egg leaving its chute is caught when the catcher is there, else it breaks, the chicken
    /// on its side runs and the rabbit rings.
    /// </summary>
    void LeaveChute(int chute)
    {
        if (chute == Wolf.wolfPosition)
        {
            Game.score++;
            if (Game.score % 100 == 0 && Game.brokenEgg > 0)
            {
                Game.brokenEgg = 0;
                livesBackAt = Game.score;
            }
            return;
        }
        Game.brokenEgg++;
        if (chute <= 2)
        {
            RunChikenLeft.go = 1;
        }
        else
        {
            RunChickenRight.go = 1;
        }
        Game.RabitState = true;
    }

    void MoveCatcher(int position)
    {
        if (Game.gameOver && Game.pause)
        {
            Wolf.ShowPose(position);
        }
    }

    void StartRound(int mode)
    {
        Game.pause = true;
        Game.brokenEgg = 0;
        Wolf.AllClear();
        Game.setGame = mode;
        Game.cesc = 0;
    }
}

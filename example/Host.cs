// The host example: does the engine's part and no more. It builds in code the objects that the
// scenes Splash, Head and Game would hold, loads the scene named in its argument (Splash by
// default) and reads commands from standard input, one a line.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Host
{
    static readonly Vector3 OffColliders = new Vector3(-100, -100, 0);

    public static void Main(string[] args)
    {
        RegisterScenes();
        Execute("load " + (args.Length > 0 ? args[0] : "Splash"));
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Execute(line);
        }
    }

    public static void RegisterScenes()
    {
        Player.Register("Splash", BuildSplash);
        Player.Register("Head", BuildHead);
        Player.Register("Game", BuildGame);
    }

    static void BuildSplash()
    {
        Splash splash = new GameObject("Splash").AddComponent<Splash>();
        splash.SplashRU = new GameObject("SplashRU");
        splash.SplashEN = new GameObject("SplashEN");
    }

    static void BuildHead()
    {
        Head head = new GameObject("Head").AddComponent<Head>();
        head.SplashRU = new Texture { name = "SplashRU" };
        head.SplashEN = new Texture { name = "SplashEN" };
    }

    /// <summary>
    /// The scripts sit on the object Game; poses and animation frames start at zero scale but
    /// WolfL and BugLU, and PauseMenu and RabbitBell0 start inactive.
    /// </summary>
    static void BuildGame()
    {
        GameObject game = new GameObject("Game");
        Game script = game.AddComponent<Game>();
        GameBoard board = game.AddComponent<GameBoard>();
        Wolf wolf = game.AddComponent<Wolf>();
        game.AddComponent<RabbitHahd>();
        game.AddComponent<RunChickenRight>();
        game.AddComponent<RunChikenLeft>();
        game.AddComponent<AdvertisementManager>();
        new GameObject("Click").AddComponent<AudioSource>();

        string[] tags = { "LD", "LU", "RU", "RD", "GA", "GB" };
        string[] names = { "ButtonLD", "ButtonLU", "ButtonRU", "ButtonRD", "ButtonGameA", "ButtonGameB" };
        for (int i = 0; i < tags.Length; i++)
        {
            GameObject button = new GameObject(names[i]);
            button.tag = tags[i];
            button.transform.position = new Vector3(2 * i, 0, 0);
            button.AddComponent<Collider>();
        }

        wolf.WolfL = new GameObject("WolfL");
        wolf.BugLU = new GameObject("BugLU");
        foreach (string name in "WolfR BugLD BugRU BugRD RabbitHandUp RabbitHandDown BellUp BellDown ChickenRun1L ChickenRun2L ChickenRun3L ChickenRun4L ChickenRun1R ChickenRun2R ChickenRun3R ChickenRun4R".Split(' '))
        {
            new GameObject(name).transform.localScale = new Vector3(0, 0, 0);
        }
        wolf.WolfR = GameObject.Find("WolfR");
        wolf.BugLD = GameObject.Find("BugLD");
        wolf.BugRU = GameObject.Find("BugRU");
        wolf.BugRD = GameObject.Find("BugRD");

        script.PauseMenu = new GameObject("PauseMenu");
        script.PauseMenu.SetActive(false);
        board.RabbitBell0 = new GameObject("RabbitBell0");
        board.RabbitBell0.SetActive(false);
        board.PauseButton = new GameObject("PauseButton");
        board.Wolf = wolf;
    }

    /// <summary>
    /// Runs one command: load SCENE (and its first frame), wait SECONDS, key KEYCODE, tap OBJECT, press METHOD, show.
    /// </summary>
    public static void Execute(string line)
    {
        Console.WriteLine("> " + line);
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string arg = words.Length > 1 ? words[1] : "";
        double seconds;
        KeyCode key;
        GameObject target = GameObject.Find(arg);
        switch (words.FirstOrDefault())
        {
            case "load" when Player.HasScene(arg):
                Player.Load(arg);
                Player.Frame();
                break;
            case "wait" when double.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds):
                Player.Wait(seconds);
                break;
            case "key" when Enum.TryParse(arg, out key) && Enum.IsDefined(key):
                Player.KeyDown = key;
                Player.Frame();
                Player.KeyUp = key;
                Player.Frame();
                break;
            case "tap" when target != null:
                Click(target.transform.position, null);
                break;
            case "press" when typeof(Game).GetMethod(arg) != null && GameObject.Find("Game") != null:
                Click(OffColliders, () => GameObject.Find("Game").SendMessage(arg));
                break;
            case "show":
                Show();
                break;
            default:
                Console.WriteLine("error: cannot " + line);
                break;
        }
    }

    /// <summary>
    /// The mouse down at a point for one frame, then up the next; a touch on an on-screen button
    /// reaches its method in the frame of the press.
    /// </summary>
    static void Click(Vector3 point, Action touch)
    {
        Player.MousePosition = point;
        Player.MouseDown = true;
        Player.Frame();
        touch?.Invoke();
        Player.MouseUp = true;
        Player.Frame();
    }

    static void Show()
    {
        Console.WriteLine("level " + Player.Level);
        foreach (GameObject o in Player.Objects.Where(o => o.activeInHierarchy))
        {
            Vector3 scale = o.transform.localScale;
            Texture texture = o.renderer.material.mainTexture;
            EggPos egg = o.GetComponent<EggPos>();
            if (scale.x != 0 || scale.y != 0 || scale.z != 0)
            {
                Console.WriteLine("  " + o.name + (texture != null ? " " + texture.name : "") + (egg != null ? " chute " + egg.chute + " place " + egg.place : ""));
            }
        }
        Console.WriteLine("score " + Game.score + ", broken eggs " + Game.brokenEgg);
    }
}

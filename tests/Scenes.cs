using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the example's commands on the scenes it builds, and reads what they left.
/// </summary>
public abstract class Scenes
{
    protected Scenes()
    {
        Host.RegisterScenes();
    }

    /// <summary>
    /// The commands' output.
    /// </summary>
    protected static string Run(params string[] commands)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            Array.ForEach(commands, Host.Execute);
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    /// <summary>
    /// The Game scene with no mode chosen and nothing ringing.
    /// </summary>
    protected static GameBoard LoadGame()
    {
        Game.setGame = 0;
        Game.cesc = 0;
        Game.RabitState = false;
        Run("load Game");
        return GameObject.Find("Game").GetComponent<GameBoard>();
    }

    protected static bool Shown(string name)
    {
        GameObject o = GameObject.Find(name);
        return o != null && o.transform.localScale.x != 0;
    }

    protected static string TextureOf(string name)
    {
        return GameObject.Find(name).renderer.material.mainTexture.name;
    }

    /// <summary>
    /// Runs frames until the condition holds, ten seconds at most.
    /// </summary>
    protected static bool Until(Func<bool> condition)
    {
        for (int frame = 0; frame < 500 && !condition(); frame++)
        {
            Player.Frame();
        }
        return condition();
    }
}

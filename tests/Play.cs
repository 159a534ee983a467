using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A new game for each test: its own PlayerPrefs file, a new GameManager and the printed lines
/// kept, started in main_scene through the example's host.
/// </summary>
public abstract class Play : IDisposable
{
    readonly string prefs = Path.GetTempFileName();
    readonly TextWriter console = Console.Out;
    protected readonly StringWriter printed = new StringWriter();
    protected Game game;

    protected Play()
    {
        Forget();
        Console.SetOut(printed);
    }

    /// <summary>
    /// What a new process would not have: the GameManager and the counter's static character_entered.
    /// </summary>
    static void Forget()
    {
        typeof(GameManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        counter_scene.character_entered = 0;
    }

    public void Dispose()
    {
        Console.SetOut(console);
        File.Delete(prefs);
    }

    protected static GameManager State { get { return GameManager.Instance; } }

    /// <summary>
    /// Starts the game on a PlayerPrefs file that already holds these key=value lines.
    /// </summary>
    protected void Start(params string[] saved)
    {
        File.WriteAllLines(prefs, saved);
        game = new Game(prefs);
    }

    /// <summary>
    /// A later run of the program on the same PlayerPrefs file.
    /// </summary>
    protected void Restart()
    {
        Forget();
        game = new Game(prefs);
    }

    protected void Run(params string[] commands)
    {
        foreach (string command in commands)
        {
            game.Run(command);
        }
    }

    /// <summary>
    /// From the title to the counter of that level.
    /// </summary>
    protected void Counter(int level, params string[] saved)
    {
        Start(saved.Append("leveleinfo=" + level).ToArray());
        Run("press Button", "wait 2.1", "press Button_" + level, "wait 2.1", "wait 1.5");
    }

    /// <summary>
    /// Loads a scene as the scripts do, at the end of a frame.
    /// </summary>
    protected static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        Engine.Frame();
        Engine.Frame();
    }

    protected static GameObject Find(string name)
    {
        return GameObject.Find(name);
    }

    protected static T Get<T>(string name) where T : class
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    protected static float X(string name)
    {
        return GameObject.Find(name).transform.position.x;
    }

    protected static float Y(string name)
    {
        return GameObject.Find(name).transform.position.y;
    }

    protected static int Pref(string key)
    {
        return PlayerPrefs.GetInt(key);
    }
}

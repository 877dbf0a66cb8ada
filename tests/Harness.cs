using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
    // A fresh start through the example: the main menu is open.
    public static void Menu() => Program.Start();

    // A fresh start straight into a level of the GamePlay scene.
    public static void Level(int level, int unlocked = 1)
    {
        Program.Start();
        Preferences.Instance.Level = level;
        Preferences.Instance.LevelUnlock = unlocked;
        SceneManager.LoadScene("GamePlay");
        Wait(2 * Engine.FrameTime);
    }

    public static void Do(params string[] commands)
    {
        foreach (var c in commands) Program.Do(c);
    }

    public static void Wait(float seconds) => Engine.Run(seconds);

    public static GameObject Find(string name) => Engine.Find(name);

    public static bool Shown(string name) => Engine.OnScreen(Find(name));

    public static string Text(string name) => Find(name).GetComponent<Text>().text;

    // What the game logs while the action runs.
    public static string Log(Action action)
    {
        var saved = Console.Out;
        var log = new StringWriter();
        Console.SetOut(log);
        try { action(); }
        finally { Console.SetOut(saved); }
        return log.ToString();
    }

    // A scene object for a component test; the engine is cleared first by Fresh.
    public static GameObject New(string name, GameObject parent = null, bool active = true)
    {
        var g = new GameObject(name, typeof(RectTransform));
        g.transform.parent = parent?.transform;
        g.SetActive(active);
        return g;
    }

    public static T Add<T>(string name, GameObject parent = null) where T : Component, new() => New(name, parent).AddComponent<T>();

    public static void Fresh() => Engine.Reset();
}

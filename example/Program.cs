using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Plays the host's part: starts the game on the engine stand-in and takes typed commands.
public static class Program
{
    public static void Main()
    {
        Start();
        string line;
        while (!Application.hasQuit && (line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            Do(line);
        }
    }

    // Creates the SDK object, registers the scenes in build order and opens the main menu.
    public static void Start()
    {
        Engine.Reset();
        var sdk = new GameObject("MiliPay").AddComponent<MiliPay>();
        sdk.isShowNT = "1";
        sdk.ImaUrl.Add(new Uri(Path.Combine(AppContext.BaseDirectory, "blank.png")).AbsoluteUri);
        Engine.AddScene("MainMenu", Scenes.MainMenu);
        Engine.AddScene("LoadingScene", Scenes.LoadingScene);
        Engine.AddScene("GamePlay", Scenes.GamePlay);
        SceneManager.LoadScene("MainMenu");
        // One frame loads the scene, the next starts it.
        Engine.Run(2 * Engine.FrameTime);
    }

    // Runs one command: click NAME, drag NAME VALUE, axis NAME VALUE, touch A B, wait SECONDS, look.
    public static void Do(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        Console.WriteLine("> " + line);
        var a = words.Length > 1 ? Engine.Find(words[1]) : null;
        var b = words.Length > 2 ? Engine.Find(words[2]) : null;
        float value = 0;
        if (words.Length > 1 && !float.TryParse(words[words.Length - 1], NumberStyles.Float, CultureInfo.InvariantCulture, out value)) value = 0;
        switch (words[0])
        {
            case "click" when a:
                Engine.Click(a);
                break;
            case "drag" when a:
                if (a.GetComponent<Slider>() is Slider slider) slider.value = value;
                else if (a.GetComponent<Scrollbar>() is Scrollbar bar) bar.value = value;
                break;
            case "axis":
                Input.SetAxis(words[1], value);
                break;
            case "touch" when a && b:
                a.SendMessage("OnTriggerEnter", b.GetComponent<Collider>());
                b.SendMessage("OnTriggerEnter", a.GetComponent<Collider>());
                break;
            case "wait":
                Engine.Run(value);
                break;
            case "look":
                Console.WriteLine("scene " + Engine.sceneName);
                foreach (var g in Engine.Visible())
                {
                    Console.WriteLine("  " + g.name + (g.GetComponent<Text>() is Text text ? ": " + text.text : ""));
                }
                break;
            default:
                Console.WriteLine("no such command or object");
                break;
        }
    }
}

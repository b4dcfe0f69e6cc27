// The start: does the host engine's part. It registers and builds the scenes, starts in b_Menu,
// runs frames and reads the player's commands from standard input, one a line.
// Usage: dotnet run --project example [-- --prefs FILE]   (PlayerPrefs file, default playerprefs.txt)
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static void Main(string[] args)
    {
        int i = Array.IndexOf(args, "--prefs");
        PlayerPrefs.FilePath = i >= 0 && i + 1 < args.Length ? args[i + 1] : "playerprefs.txt";
        Host.Logged += line => Console.WriteLine("  log: " + line);
        Scenes.Register();
        SceneManager.LoadScene("b_Menu");
        Host.Frame();
        Console.WriteLine("scene b_Menu; commands: load, wait, click, press, release, axis, touch, show, prefs, quit");
        string line;
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#")) continue;
            Console.WriteLine("> " + line.Trim());
            Console.WriteLine(Commands.Execute(line));
        }
    }
}

// The start: the host loads the first scene and runs the frames, then plays one short path as a
// player would: the menu, the PC level page, level 1 solved by dragging colours, the menu, Quit.
using System;
using System.IO;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        Host.Reset();
        Host.DataFolder = args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "data");
        Directory.CreateDirectory(Host.DataFolder);
        Prefabs.Register();
        Scenes.Register();

        Host.LoadScene(Scenes.First);
        Console.WriteLine("scene: " + Host.Scene);
        Host.Run(4.2f);
        Host.Run(2.2f);
        Console.WriteLine("scene: " + Host.Scene + ", cups " + GameObject.Find("CupsText").GetComponent<UnityEngine.UI.Text>().text);

        var menu = GameObject.Find("MainMenu").GetComponent<MainMenuScript>();
        menu.DisplayModeMenu();
        menu.DisplayPCCurrentMenu();
        Host.Frame();
        Console.WriteLine("tap: Level1");
        GameObject.Find("Level1").GetComponent<ButtonChanges>().GoToLevel();
        Host.Run(0.1f);
        Console.WriteLine("scene: " + Host.Scene);

        Mix(GameObject.Find("pcolor_1(Clone)"), new Vector2(0.3f, 0));
        foreach (var color in GameObject.FindGameObjectsWithTag("Panicking_Color"))
            if (color.transform.position.y < -1) Mix(color, new Vector2(0, 0.3f));
        Host.Run(1.5f);
        Console.WriteLine("level solved: " + (GameObject.Find("NextLevelMenu") != null));
        Console.WriteLine("saved: " + File.ReadAllText(Path.Combine(Host.DataFolder, "pc.json")));

        GameObject.Find("Level").GetComponent<PanickingSceneScript>().ToMainMenu();
        Host.Run(1.2f);
        Console.WriteLine("scene: " + Host.Scene + ", cups " + GameObject.Find("CupsText").GetComponent<UnityEngine.UI.Text>().text);

        Console.WriteLine("tap: Quit");
        GameObject.Find("MainMenu").GetComponent<MainMenuScript>().QuitGame();
        Host.Run(1);
        Console.WriteLine(Host.Quit ? "quit" : "still running");
        return Host.Quit ? 0 : 1;
    }

    static void Mix(GameObject color, Vector2 by)
    {
        var from = color.name;
        GameObject met = Player.Drag(color, (Vector2)color.transform.position + by);
        Host.Frame();
        Console.WriteLine("mixed: " + from + " + " + (met is null ? "nothing" : met.name) + " -> " + (UndoBtnScript.resultColor == null ? "no colour" : UndoBtnScript.resultColor.name));
    }
}

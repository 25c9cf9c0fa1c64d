// Test helper: a fresh game on the engine stand-in, with the example's prefabs and scenes and a data
// folder of its own; the game's statics are set back as a new start of the game would have them.
using System.IO;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public static class Game
{
    public static void Fresh()
    {
        Host.Reset();
        Host.DataFolder = Directory.CreateTempSubdirectory("game").FullName;
        Prefabs.Register();
        Scenes.Register();
        Random.InitState(1);
        GameManagerScript.progress_PC = GameManagerScript.highScore_FC1 = GameManagerScript.highScore_FC2 = 0;
        GameManagerScript.highScore_FC3 = GameManagerScript.highScore_FC4 = GameManagerScript.highScore_FC5 = 0;
        ScoreScript.scoreCount = ScoreScript.currentScore = 0;
        FallingScript.sideMixCount = 0;
        PauseScript.pause = false;
        CollisionsScript.MixFailure = false;
        CollisionsScript.MixSounds = CollisionsScript.MixFailureSounds = null;
        VolumeControllerScript.CurrentVolume = 0;
        UndoBtnScript.successfulMix = false;
        UndoBtnScript.resultColor = null;
        WarningGuideScript.restartGuide = false;
    }

    // A fresh game whose saved pc.json holds this progress and these FC high scores, in this scene.
    public static void Start(string scene, int progress = 0, params int[] highScores)
    {
        Fresh();
        Save(progress, highScores);
        Host.LoadScene(scene);
        Host.Frame();
    }

    public static void Save(int progress, params int[] highScores)
    {
        var data = new SerializationScript { progress_PC = progress };
        int[] s = new int[5];
        highScores.CopyTo(s, 0);
        (data.highScore_FC1, data.highScore_FC2, data.highScore_FC3, data.highScore_FC4, data.highScore_FC5) = (s[0], s[1], s[2], s[3], s[4]);
        File.WriteAllText(SaveFile, JsonUtility.ToJson(data));
    }

    public static string SaveFile => Path.Combine(Host.DataFolder, "pc.json");

    public static SerializationScript Saved => JsonUtility.FromJson<SerializationScript>(File.ReadAllText(SaveFile));

    public static T Find<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }

    public static bool Shown(string name) { return GameObject.Find(name) != null; }
}

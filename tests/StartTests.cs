/*
 * Checks start-up, saving and quitting. The first scene stays on intro for about four seconds
 * before main_menu. The menu loads saved progress and high scores, or resets them to zero when no
 * save exists, and the SaveGame prefab writes what the menu reads back. The program entry point
 * and QuitGame both end the run.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StartTests
{
    [Fact]
    public void A1_IntroLoadsTheMenuAfterFourSecondsAndTheMenuReadsTheSave()
    {
        Game.Fresh();
        // The first value becomes progress_PC, shown as x7, the second highScore_FC1 and the last
        // highScore_FC5.
        Game.Save(7, 120, 0, 0, 0, 9);
        Host.LoadScene(Scenes.First);
        Host.Run(3.9f);
        Assert.Equal("intro", Host.Scene);
        Host.Run(0.2f);
        Assert.Equal("main_menu", Host.Scene);
        Host.Frame();
        Assert.Equal((7, 120, 9), (GameManagerScript.progress_PC, GameManagerScript.highScore_FC1, GameManagerScript.highScore_FC5));
        Assert.Equal("x7", Game.Find<Text>("CupsText").text);
    }

    [Fact]
    public void A1_WithoutASaveEverythingStartsAtZero()
    {
        Game.Fresh();
        // Values set before loading are wiped to zero when no save exists.
        GameManagerScript.progress_PC = 4;
        GameManagerScript.highScore_FC3 = 800;
        Host.LoadScene("main_menu");
        Host.Frame();
        Assert.Equal((0, 0), (GameManagerScript.progress_PC, GameManagerScript.highScore_FC3));
        Assert.Equal("x0", Game.Find<Text>("CupsText").text);
    }

    [Fact]
    public void A2_SaveGameReplacesTheFileThatTheMenuReadsBack()
    {
        Game.Fresh();
        // The file starts with other text, and the statics are zeroed before reloading, so 12 and
        // 5100 can only come from what SaveGame wrote.
        File.WriteAllText(Game.SaveFile, "old");
        GameManagerScript.progress_PC = 12;
        GameManagerScript.highScore_FC2 = 5100;
        Object.Instantiate(Resources.Load("Prefabs/PanickingColors/SaveGame"), new Vector2(0, 0), Quaternion.identity);
        Host.Frame();
        GameManagerScript.progress_PC = GameManagerScript.highScore_FC2 = 0;
        Host.LoadScene("main_menu");
        Host.Frame();
        Assert.Equal((12, 5100), (GameManagerScript.progress_PC, GameManagerScript.highScore_FC2));
    }
}

public class QuitTests
{
    [Fact]
    public void TheStartPlaysLevelOneSavesTheProgressAndQuits()
    {
        // Main runs on a fresh temporary folder and returns 0. The run ends quit, with level one's
        // progress of 1 saved and main_menu loaded.
        string folder = Directory.CreateTempSubdirectory("start").FullName;
        Assert.Equal(0, Program.Main(new[] { folder }));
        Assert.True(Host.Quit);
        Assert.Equal(1, Game.Saved.progress_PC);
        Assert.Equal("main_menu", Host.Scene);
    }

    [Fact]
    public void A10_QuitGameEndsTheRun()
    {
        Game.Start("main_menu");
        Assert.False(Host.Quit);
        Game.Find<MainMenuScript>("MainMenu").QuitGame();
        Assert.True(Host.Quit);
    }
}

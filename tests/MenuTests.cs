/*
 * Checks the main menu scene: buttons appearing after two seconds, the options, scores and mode
 * menus, the five PC level pages, level button sprites and which levels open, and the FC menu's
 * unlock rules. Every test starts through Menu, which uses Game.Start to write a pc.json with the
 * given PC progress and FC high scores before main_menu loads. Which level or FC scene opens is
 * read from Host.Scene one frame after the call.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// High scores fill FC1 to FC5 in order; Game.Save leaves any that aren't given at 0.
    /// </summary>
    static MainMenuScript Menu(int progress, params int[] highScores)
    {
        Game.Start("main_menu", progress, highScores);
        return Game.Find<MainMenuScript>("MainMenu");
    }

    static string Sprite(string name) { return Game.Find<Image>(name).sprite.name; }

    [Fact]
    public void A3_MainMenuShowsItsButtonsAfterTwoSecondsAndTheHighScores()
    {
        // Progress 3, with FC1 at 700 and FC5 at 5200. Nothing shows at load, Play is still hidden
        // at 1.9 s, and the buttons show by 2.1 s. The scores menu then lists each FC high score
        // with a p suffix.
        Menu(3, 700, 0, 0, 0, 5200);
        Assert.False(Game.Shown("Optionsbtn") || Game.Shown("Playbtn") || Game.Shown("OptionsMenu") || Game.Shown("PCMenu"));
        Host.Run(1.9f);
        Assert.False(Game.Shown("Playbtn"));
        Host.Run(0.2f);
        Assert.True(Game.Shown("Optionsbtn") && Game.Shown("Playbtn") && Game.Shown("Highscoresbtn"));
        Game.Find<MainMenuScript>("MainMenu").DisplayScoresMenu();
        Host.Frame();
        Assert.Equal(new[] { "700p", "0p", "0p", "0p", "5200p" }, new[] { 1, 2, 3, 4, 5 }.Select(n => Game.Find<Text>("HighScore" + n).text));
    }

    [Fact]
    public void A3_HighScoresButtonStaysHiddenWithoutAnFC1Score()
    {
        // An FC2 score of 6000 doesn't reveal the high scores button while FC1 is 0.
        Menu(3, 0, 6000);
        Host.Run(2.1f);
        Assert.True(Game.Shown("Playbtn"));
        Assert.False(Game.Shown("Highscoresbtn"));
    }

    [Fact]
    public void A4_OptionsMenuAndVolume()
    {
        // The music starts at full volume. Slider 0 pauses the AudioListener and mutes the music,
        // 0.5 unpauses it, and 1 restores volume 1; closing hides both panels.
        var menu = Menu(0);
        Host.Frame();
        Assert.Equal(1, Game.Find<AudioSource>("MenuMusic").volume);
        menu.DisplayOptionsMenu();
        Assert.True(Game.Shown("OptionsMenu") && Game.Shown("WhiteBG"));
        var slider = Game.Find<Slider>("Volume");
        slider.value = 0;
        Host.Run(0.04f);
        Assert.True(AudioListener.pause);
        Assert.Equal(0, Game.Find<AudioSource>("MenuMusic").volume);
        slider.value = 0.5f;
        Host.Frame();
        Assert.False(AudioListener.pause);
        slider.value = 1;
        Host.Run(0.04f);
        Assert.False(AudioListener.pause);
        Assert.Equal(1, Game.Find<AudioSource>("MenuMusic").volume);
        menu.CloseOptionsMenu();
        Assert.False(Game.Shown("OptionsMenu") || Game.Shown("WhiteBG"));
    }

    [Fact]
    public void A5_ScoresMenuOpensAndCloses()
    {
        var menu = Menu(0);
        menu.DisplayScoresMenu();
        Assert.True(Game.Shown("ScoresMenu") && Game.Shown("WhiteBG"));
        menu.CloseScoresMenu();
        Assert.False(Game.Shown("ScoresMenu") || Game.Shown("WhiteBG"));
    }

    [Fact]
    public void A6_ModeMenuUnlocksFCAfterThirtyLevels()
    {
        // At progress 29 the locked FCbtn_b shows beside FCbtn and a menu sound plays; at 30 only
        // FCbtn shows.
        Menu(29).DisplayModeMenu();
        Assert.True(Game.Shown("PCbtn") && Game.Shown("FCbtn") && Game.Shown("FCbtn_b"));
        Assert.True(Game.Find<AudioSource>("MenuSounds").isPlaying);
        Menu(30).DisplayModeMenu();
        Assert.True(Game.Shown("FCbtn"));
        Assert.False(Game.Shown("FCbtn_b"));
    }

    [Fact]
    public void A6_ModeButtonsShowTheirClearedSprites()
    {
        // Progress 99 with FC5 at 4999 leaves both mode buttons without a sprite. Progress 100
        // with FC5 at 5000 gives both their cleared sprites.
        Menu(99, 0, 0, 0, 0, 4999).DisplayModeMenu();
        Host.Run(0.1f);
        Assert.Null(Game.Find<Image>("PCbtn").sprite);
        Assert.Null(Game.Find<Image>("FCbtn").sprite);
        Menu(100, 0, 0, 0, 0, 5000).DisplayModeMenu();
        Host.Run(0.1f);
        Assert.Equal("btn_pc_cleared", Sprite("PCbtn"));
        Assert.Equal("btn_fc_cleared", Sprite("FCbtn"));
    }

    [Fact]
    public void A7_CurrentPageFollowsTheProgressAtEachEdge()
    {
        // Progress maps to pages: 0 to 14 page 1, 15 to 29 page 2, 30 to 44 page 3, 45 to 74 page
        // 4 and 75 to 100 page 5. 101 falls back to page 1.
        var cases = new (int progress, string page)[]
        {
            (0, "PCMenu"), (14, "PCMenu"), (15, "PCMenu2"), (29, "PCMenu2"), (30, "PCMenu3"), (44, "PCMenu3"),
            (45, "PCMenu4"), (74, "PCMenu4"), (75, "PCMenu5"), (100, "PCMenu5"), (101, "PCMenu"),
        };
        foreach (var (progress, page) in cases)
        {
            Menu(progress).DisplayModeMenu();
            Game.Find<MainMenuScript>("MainMenu").DisplayPCCurrentMenu();
            Assert.True(Game.Shown(page), progress + " -> " + page);
            // Opening a page hides the mode buttons.
            Assert.False(Game.Shown("PCbtn") || Game.Shown("FCbtn"));
        }
    }

    [Fact]
    public void A7_PagesTurn()
    {
        // Each Display call shows its page and hides whichever was shown, whether going forward or
        // back.
        var menu = Menu(0);
        menu.DisplayPCCurrentMenu();
        menu.DisplayPCMenu2();
        Assert.True(Game.Shown("PCMenu2"));
        Assert.False(Game.Shown("PCMenu"));
        menu.DisplayPCMenu3();
        menu.DisplayPCMenu4();
        Assert.True(Game.Shown("PCMenu4"));
        Assert.False(Game.Shown("PCMenu3") || Game.Shown("PCMenu2"));
        menu.DisplayPCMenu5();
        Assert.True(Game.Shown("PCMenu5"));
        Assert.False(Game.Shown("PCMenu4"));
        menu.DisplayPCMenu2();
        menu.DisplayPCMenu();
        Assert.True(Game.Shown("PCMenu"));
        Assert.False(Game.Shown("PCMenu2"));
    }

    [Fact]
    public void A8_LevelButtonsShowTheirStateAndOpenOnlyPlayableLevels()
    {
        // At progress 5, levels up to 5 show lvl_u, level 6, the next playable one, shows lvl_u_2,
        // and level 7 shows the locked lvl_l. A locked level leaves the menu open with no Loadbg1,
        // while level 6 shows Loadbg1 and loads PC_6.
        Menu(5).DisplayPCCurrentMenu();
        Host.Run(0.1f);
        Assert.Equal("lvl_u", Sprite("Level3"));
        Assert.Equal("lvl_u", Sprite("Level5"));
        Assert.Equal("lvl_u_2", Sprite("Level6"));
        Assert.Equal("lvl_l", Sprite("Level7"));
        Game.Find<ButtonChanges>("Level7").GoToLevel();
        Host.Frame();
        Assert.Equal("main_menu", Host.Scene);
        Assert.False(Game.Shown("Loadbg1"));
        Game.Find<ButtonChanges>("Level6").GoToLevel();
        Assert.True(Game.Shown("Loadbg1"));
        Host.Frame();
        Assert.Equal("PC_6", Host.Scene);
    }

    [Fact]
    public void A8_StartPanickingColorsLoadsTheFirstLevel()
    {
        // Starts PC_1 even with progress 40.
        Menu(40).StartPanickingCollors();
        Host.Frame();
        Assert.Equal("PC_1", Host.Scene);
    }

    [Fact]
    public void A8_NextPlayableSpriteByRangeAtEachEdge()
    {
        // The sprite of the next playable level changes every five levels: 1 to 5 use lvl_u_1, 6
        // to 10 use lvl_u_2, and so on up to 71 to 75 with lvl_u_15. Levels 76 to 100 all use
        // lvl_u_16.
        var cases = new (int level, string sprite)[]
        {
            (1, "lvl_u_1"), (5, "lvl_u_1"), (6, "lvl_u_2"), (10, "lvl_u_2"), (11, "lvl_u_3"), (15, "lvl_u_3"), (16, "lvl_u_4"),
            (20, "lvl_u_4"), (21, "lvl_u_5"), (26, "lvl_u_6"), (30, "lvl_u_6"), (31, "lvl_u_7"), (36, "lvl_u_8"), (41, "lvl_u_9"),
            (46, "lvl_u_10"), (51, "lvl_u_11"), (56, "lvl_u_12"), (61, "lvl_u_13"), (66, "lvl_u_14"), (71, "lvl_u_15"),
            (75, "lvl_u_15"), (76, "lvl_u_16"), (100, "lvl_u_16"),
        };
        foreach (var (level, sprite) in cases)
        {
            // A progress of level - 1 makes that level the next playable one.
            Menu(level - 1).DisplayPCCurrentMenu();
            Host.Run(0.1f);
            Assert.Equal(sprite, Sprite("Level" + level));
        }
    }

    [Fact]
    public void A9_FCMenuShowsUnlockedLevelsAndOpensTheIntro()
    {
        // With FC1 and FC2 at 5000 the background is bg_fcm_3, and the five buttons take the
        // sprites listed below.
        var menu = Menu(30, 5000, 5000);
        menu.DisplayFCMenu();
        Host.Run(0.1f);
        Assert.True(Game.Shown("FCMenu") && Game.Shown("WhiteBG"));
        Assert.Equal("bg_fcm_3", Sprite("FCMenu"));
        Assert.Equal(new[] { "fc1_btn_locked", "fc2_btn", "fc3_btn", "fc4_btn_locked", "fc5_btn_locked" }, new[] { 1, 2, 3, 4, 5 }.Select(n => Sprite("ToFC_" + n)));
        // StartFallingColors_1 shows Loadbg2 and opens FC_intro.
        menu.StartFallingColors_1();
        Assert.True(Game.Shown("Loadbg2"));
        Host.Frame();
        Assert.Equal("FC_intro", Host.Scene);
    }

    [Fact]
    public void A9_FCBackgroundFollowsTheHighestUnlock()
    {
        // The background number is one more than the highest FC level scored at 5000. For example,
        // only FC4 at 5000 gives bg_fcm_5, and none gives bg_fcm_1.
        var cases = new (int[] scores, string background)[]
        {
            (new[] { 4999 }, "bg_fcm_1"), (new[] { 5000 }, "bg_fcm_2"), (new[] { 5000, 5000, 5000 }, "bg_fcm_4"), (new[] { 0, 0, 0, 5000 }, "bg_fcm_5"),
        };
        foreach (var (scores, background) in cases)
        {
            Menu(30, scores).DisplayFCMenu();
            Host.Run(0.1f);
            Assert.Equal(background, Sprite("FCMenu"));
        }
    }

    [Fact]
    public void A9_AnFCLevelOpensOnlyAfterTheOneBeforeScores5000()
    {
        // Level n opens only when level n - 1 holds 5000; otherwise the scene stays main_menu.
        // FC_3 opens with only FC2 at 5000, so the earlier levels don't matter.
        var cases = new (string level, int[] scores, string scene)[]
        {
            ("FC_3", new[] { 5000, 4999 }, "main_menu"), ("FC_3", new[] { 0, 5000 }, "FC_3"),
            ("FC_2", new[] { 4999 }, "main_menu"), ("FC_2", new[] { 5000 }, "FC_2"),
            ("FC_4", new[] { 0, 0, 5000 }, "FC_4"), ("FC_5", new[] { 0, 0, 0, 4999 }, "main_menu"), ("FC_5", new[] { 0, 0, 0, 5000 }, "FC_5"),
        };
        foreach (var (level, scores, scene) in cases)
        {
            var menu = Menu(30, scores);
            // level[3] is the digit in FC_n, which picks StartFallingColors_n by reflection.
            typeof(MainMenuScript).GetMethod("StartFallingColors_" + level[3]).Invoke(menu, null);
            Host.Frame();
            Assert.Equal(scene, Host.Scene);
        }
    }
}

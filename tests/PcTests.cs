/*
 * Exercises the PC colour-mixing levels end to end. Each test resets the game with a chosen level
 * and saved progress, then loads that level's scene. It then drives the level through simulated
 * touches and drags, direct calls on the level and undo scripts, and timed runs. Small helpers
 * find colours by clone name and position, drag them by an offset, or add a pair of colours above
 * the level's own. The checks cover static flags, tags, positions, shown objects, animator flags,
 * scenes and played clips.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PcTests
{
    /// <summary>
    /// Progress is set before the scene loads so the level starts with it. One frame then runs
    /// before the object named Level is looked up.
    /// </summary>
    static PanickingSceneScript Level(int level, int progress)
    {
        Game.Fresh();
        GameManagerScript.progress_PC = progress;
        Host.LoadScene("PC_" + level);
        Host.Frame();
        return Game.Find<PanickingSceneScript>("Level");
    }

    /// <summary>
    /// Picks the first tagged colour clone with that name whose y lies below the bound. The default
    /// float.MaxValue accepts any position, while a bound of -1 skips clones sitting at y = 0.
    /// </summary>
    static GameObject Color(string name, float below = float.MaxValue)
    {
        return GameObject.FindGameObjectsWithTag("Panicking_Color").First(c => c.name == name + "(Clone)" && c.transform.position.y < below);
    }

    static GameObject[] Colors() { return GameObject.FindGameObjectsWithTag("Panicking_Color"); }

    /// <summary>
    /// Moves the colour by the offset from where it stands, then runs one frame before the caller
    /// checks the outcome.
    /// </summary>
    static void Drag(GameObject color, float dx, float dy)
    {
        Player.Drag(color, (Vector2)color.transform.position + new Vector2(dx, dy));
        Host.Frame();
    }

    // Two colours next to each other above the level's own, the first one to be dragged onto the second.
    static GameObject Pair(string dragged, string target)
    {
        var a = Object.Instantiate(Resources.Load<GameObject>("Prefabs/PanickingColors/" + dragged), new Vector2(-0.6f, 2.4f), Quaternion.identity);
        Object.Instantiate(Resources.Load<GameObject>("Prefabs/PanickingColors/" + target), new Vector2(0.6f, 2.4f), Quaternion.identity);
        Host.Frame();
        return a;
    }

    static bool Animator(string name, string flag) { return Game.Find<Animator>(name).GetBool(flag); }

    [Fact]
    public void B1_LevelBelowThirtyShowsTheMixButtonGuide()
    {
        // Level 1 with no progress shows guide 1 only, with no inverse list. The mix guide is
        // still absent at 1.1 seconds and present by 1.3, parented to the mix button.
        Level(1, 0);
        Assert.True(MixButtonGuidesScript.guide1 && !MixButtonGuidesScript.guide2);
        Assert.True(Animator("MixButton", "Guide1"));
        Assert.Equal("Normal", Host.StatePlayed(Game.Find<Animator>("MixButton")));
        Assert.Equal(1, PanickingSceneScript.NumberToShare);
        Assert.False(Game.Shown("InverseMixListButton") || WarningGuideScript.inverseGuide);
        Host.Run(1.1f);
        Assert.False(Game.Shown("MixGuide(Clone)"));
        Host.Run(0.2f);
        Assert.Equal(GameObject.Find("MixButton").transform, GameObject.Find("MixGuide(Clone)").transform.parent);
    }

    [Fact]
    public void B1_LevelAboveThirtyShowsGuideTwoAndTheInverseList()
    {
        // Level 31 with progress 30 switches to the second guide; its flags are read after 1.5
        // seconds.
        var level = Level(31, 30);
        Host.Run(1.5f);
        Assert.True(MixButtonGuidesScript.guide2 && !MixButtonGuidesScript.guide1);
        Assert.True(Animator("MixButton", "Guide2") && !Animator("MixButton", "Guide1"));
        level.DisplayMixList();
        // A second button with a warning guide starts after the inverse-list button.
        Object.Instantiate(GameObject.Find("RestartLevelButton"), Vector2.right, Quaternion.identity);
        Host.Frame();
        Assert.True(Game.Shown("InverseMixListButton") && WarningGuideScript.inverseGuide);
        Assert.True(Animator("InverseMixListButton", "inverseGuide"));
        Assert.False(Game.Shown("MixGuide(Clone)"));
    }

    [Fact]
    public void B2_DragMovesTheChosenColourAndEndingPutsItBack()
    {
        Level(1, 0);
        var color = Color("pcolor_1");
        // The touch begins on pcolor_1 at (-0.6, 0). While held, the colour is tagged
        // Chosen_Color, carries the collision script and follows the finger. On release it returns
        // to its start and both changes are undone.
        Player.Touch(TouchPhase.Began, new Vector2(-0.6f, 0));
        Player.Touch(TouchPhase.Moved, new Vector2(-0.4f, 0.1f));
        Player.Touch(TouchPhase.Moved, new Vector2(-0.4f, 0.1f));
        Assert.Equal("Chosen_Color", color.tag);
        Assert.NotNull(color.GetComponent<PanickingColorsCollisionDetectionScript>());
        Assert.Equal((-0.4f, 0.1f), (color.transform.position.x, color.transform.position.y));
        Player.Touch(TouchPhase.Ended, new Vector2(-0.4f, 0.1f));
        Assert.Equal("Panicking_Color", color.tag);
        Assert.Null(color.GetComponent<PanickingColorsCollisionDetectionScript>());
        Assert.Equal((-0.6f, 0f), (color.transform.position.x, color.transform.position.y));
    }

    [Fact]
    public void B2_DraggingMoreThanHalfAUnitAwayLetsGo()
    {
        Level(1, 0);
        var color = Color("pcolor_1");
        Player.Touch(TouchPhase.Began, new Vector2(-0.6f, 0));
        // The finger goes 0.7 below the start, more than half a unit, so the colour is dropped
        // back at (-0.6, 0) before any Ended touch.
        Player.Touch(TouchPhase.Moved, new Vector2(-0.6f, -0.7f));
        Player.Touch(TouchPhase.Moved, new Vector2(-0.6f, -0.7f));
        Player.Touch(TouchPhase.Moved, new Vector2(-0.6f, -0.7f));
        Assert.Equal("Panicking_Color", color.tag);
        Assert.Null(color.GetComponent<PanickingColorsCollisionDetectionScript>());
        Assert.Equal((-0.6f, 0f), (color.transform.position.x, color.transform.position.y));
    }

    [Fact]
    public void B3_MixingTwoColoursLeavesTheResultAtTheTargetsPlace()
    {
        Level(1, 0);
        // Dragging pcolor_1 0.3 to the right makes it meet pcolor_2, and both are replaced by a
        // pcolor_1y2 at pcolor_2's place (0.6, 0). With the level's own pcolor_1y2 that leaves two
        // colours. The undo script records the pair and a successful mix.
        Drag(Color("pcolor_1"), 0.3f, 0);
        var results = Colors().Where(c => c.name == "pcolor_1y2(Clone)").ToArray();
        Assert.Equal(2, results.Length);
        Assert.Equal(2, Colors().Length);
        Assert.Equal((0.6f, 0f), (UndoBtnScript.resultColor.transform.position.x, UndoBtnScript.resultColor.transform.position.y));
        Assert.Equal(("pcolor_1(Clone)", "pcolor_2(Clone)"), (UndoBtnScript.firstColorName, UndoBtnScript.secondColorName));
        Assert.True(UndoBtnScript.successfulMix && !UndoBtnScript.UndoUsed);
        Assert.StartsWith("Mix_", Host.ClipsPlayed.Last().name);
    }

    [Fact]
    public void B3_TwoOfOneColourBothVanish()
    {
        Level(1, 0);
        Drag(Color("pcolor_1"), 0.3f, 0);
        // A bound of -1 picks the level's own pcolor_1y2 rather than the fresh one at y = 0.
        // Moving it up 0.3 makes the two equal colours cancel, leaving no result and the clip
        // Mix_0.
        Drag(Color("pcolor_1y2", -1), 0, 0.3f);
        Assert.Empty(Colors());
        Assert.Null(UndoBtnScript.resultColor);
        Assert.True(UndoBtnScript.successfulMix);
        Assert.Equal("Mix_0", Host.ClipsPlayed.Last().name);
    }

    [Fact]
    public void B3_FailedPairsLeaveBothColoursAndNothingToUndo()
    {
        // Each pair is tried on a fresh level. A failed mix keeps all five colours, the level's
        // three plus the pair. The dragged one snaps back to (-0.6, 2.4), and UndoUsed is set so
        // there is nothing to undo.
        foreach (var (dragged, target) in new[] { ("pcolor_1", "pcolor_1y2_1"), ("pcolor_1y2_1", "pcolor_1"), ("pcolor_4", "pcolor_1") })
        {
            Level(1, 0);
            var color = Pair(dragged, target);
            Drag(color, 0.3f, 0);
            Assert.Equal(5, Colors().Length);
            Assert.Equal((-0.6f, 2.4f), (color.transform.position.x, color.transform.position.y));
            Assert.True(UndoBtnScript.UndoUsed && !UndoBtnScript.successfulMix);
            Assert.StartsWith("MixF_", Host.ClipsPlayed.Last().name);
        }
    }

    [Fact]
    public void B3_MixTableGivesEachKindOfResultInEitherOrder()
    {
        // Each row gives the dragged colour, the target and the expected result. A success leaves
        // four colours, since the pair's two are replaced by one at the target's place (0.6, 2.4).
        var cases = new[]
        {
            ("pcolor_2", "pcolor_1", "pcolor_1y2"), ("pcolor_3", "pcolor_2", "pcolor_2y3"), ("pcolor_1y2", "pcolor_2", "pcolor_1y2_2"),
            ("pcolor_1", "pcolor_1y2_2", "pcolor_1y2"), ("pcolor_1y3_2", "pcolor_1y2_3", "pcolor_4"), ("pcolor_2y3", "pcolor_1", "pcolor_2y3_1"),
        };
        foreach (var (dragged, target, result) in cases)
        {
            Level(1, 0);
            Drag(Pair(dragged, target), 0.3f, 0);
            Assert.Equal(result + "(Clone)", UndoBtnScript.resultColor.name);
            Assert.Equal((0.6f, 2.4f), (UndoBtnScript.resultColor.transform.position.x, UndoBtnScript.resultColor.transform.position.y));
            Assert.Equal(4, Colors().Length);
        }
    }

    // Both colours carry a mixer, so the contact reaches a mixer on each side.
    static void MixOnce<T>() where T : Component, new()
    {
        // pcolor_1 is tagged as chosen by hand instead of through a touch. A single mix leaves the
        // level's pcolor_1y2 plus one new one, two colours in all.
        Level(1, 0);
        GameObject a = Color("pcolor_1"), b = Color("pcolor_2");
        a.tag = "Chosen_Color";
        a.AddComponent<T>();
        b.AddComponent<T>();
        Host.Frame();
        Host.Collide(a, b);
        Host.Frame();
        Assert.Equal(2, Colors().Count(c => c.name == "pcolor_1y2(Clone)"));
        Assert.Equal(2, Colors().Length);
    }

    [Fact]
    public void B3_TwoColoursThatBothCarryAMixerMixOnce()
    {
        MixOnce<PanickingColorsCollisionDetectionScript>();
        MixOnce<MixerScript>();
    }

    [Fact]
    public void B4_UndoBringsBothColoursBackOnce()
    {
        Level(1, 0);
        // After the mix, one Undo puts pcolor_1 and pcolor_2 back at their places and removes the
        // result, leaving one pcolor_1y2. A second Undo finds nothing and brings up
        // NotUndoableSound, with the three colours unchanged.
        Drag(Color("pcolor_1"), 0.3f, 0);
        var undo = Game.Find<UndoBtnScript>("UndoButton");
        undo.Undo();
        Host.Frame();
        Assert.Equal((-0.6f, 0f), (Color("pcolor_1").transform.position.x, Color("pcolor_1").transform.position.y));
        Assert.Equal((0.6f, 0f), (Color("pcolor_2").transform.position.x, Color("pcolor_2").transform.position.y));
        Assert.Single(Colors(), c => c.name == "pcolor_1y2(Clone)");
        Assert.False(Game.Shown("NotUndoableSound(Clone)"));
        undo.Undo();
        Assert.True(Game.Shown("NotUndoableSound(Clone)"));
        Assert.Equal(3, Colors().Length);
    }

    [Fact]
    public void B4_NothingToUndoAtTheStart()
    {
        Level(1, 0);
        // Undo before any mix brings up NotUndoableSound straight away.
        Game.Find<UndoBtnScript>("UndoButton").Undo();
        Assert.True(Game.Shown("NotUndoableSound(Clone)"));
    }

    [Fact]
    public void B5_SolvingALevelCelebratesOnceScoresAndSaves()
    {
        var level = Level(1, 0);
        // Two mixes clear the board, and the celebration appears between 0.9 and 1.1 seconds
        // later. Progress goes from 0 to 1 and is saved, and the level audio stops. The point
        // shows by 3.2 seconds, with progress still 1.
        Drag(Color("pcolor_1"), 0.3f, 0);
        Drag(Color("pcolor_1y2", -1), 0, 0.3f);
        Host.Run(0.9f);
        Assert.False(Game.Shown("CelebrationImage"));
        Host.Run(0.2f);
        Assert.True(Game.Shown("CelebrationImage") && Game.Shown("NextLevelMenu") && !Game.Shown("LevelMenu"));
        Assert.Equal(1, GameManagerScript.progress_PC);
        Assert.Equal(1, Game.Saved.progress_PC);
        Assert.False(Game.Find<AudioSource>("Level").isPlaying);
        Assert.True(Game.Find<AudioSource>("CelebrationSound").isPlaying);
        Host.Run(2.1f);
        Assert.True(Game.Shown("OnePoint"));
        Assert.Equal(1, GameManagerScript.progress_PC);
        Assert.True(level.celebration > 1);
    }

    [Fact]
    public void B5_SolvingALevelAgainDoesNotScore()
    {
        // With progress 3, solving level 1 shows the next-level menu but no point, and the saved
        // progress stays 3.
        Level(1, 3);
        Drag(Color("pcolor_1"), 0.3f, 0);
        Drag(Color("pcolor_1y2", -1), 0, 0.3f);
        Host.Run(3.5f);
        Assert.True(Game.Shown("NextLevelMenu"));
        Assert.False(Game.Shown("OnePoint"));
        Assert.Equal(3, Game.Saved.progress_PC);
    }

    [Fact]
    public void B5_OneColourLeftSetsTheRestartGuide()
    {
        Level(1, 0);
        // The first drag moves the level's pcolor_1y2 alone and sets no guide. After pcolor_1 is
        // mixed, a single pcolor_1y2 is left, which sets the restart guide, and no next-level menu
        // follows.
        Drag(Color("pcolor_1y2"), 0, 0.3f);
        Assert.False(WarningGuideScript.restartGuide);
        Drag(Color("pcolor_1"), 0.3f, 0);
        Host.Frame();
        Assert.Equal("pcolor_1y2(Clone)", Colors().Single().name);
        Assert.True(WarningGuideScript.restartGuide && Animator("RestartLevelButton", "restartGuide"));
        Host.Run(1.5f);
        Assert.False(Game.Shown("NextLevelMenu"));
    }

    [Fact]
    public void B6_DistanceGuideAppearsOnceForTwoColoursApart()
    {
        Level(1, 0);
        // After one mix the two remaining colours stand close and no distance guide appears.
        // Moving them to x = -2 and x = 2 brings exactly one untagged DistanceGuide within half a
        // second and sets the restart guide.
        Drag(Color("pcolor_1"), 0.3f, 0);
        Host.Run(0.5f);
        Assert.False(Game.Shown("DistanceGuide(Clone)"));
        Colors()[0].transform.position = new Vector2(-2, 0);
        Colors()[1].transform.position = new Vector2(2, 0);
        Host.Run(0.5f);
        Assert.Single(GameObject.FindGameObjectsWithTag("Untagged"), g => g.name == "DistanceGuide(Clone)");
        Assert.True(WarningGuideScript.restartGuide);
    }

    [Fact]
    public void B6_TheMixButtonGuideGoesFourSecondsLater()
    {
        Level(1, 0);
        // The mix guide is up at 1.3 seconds, still up at 5.2 and gone by 5.4.
        Host.Run(1.3f);
        Assert.True(Game.Shown("MixGuide(Clone)"));
        Host.Run(3.9f);
        Assert.True(Game.Shown("MixGuide(Clone)"));
        Host.Run(0.2f);
        Assert.False(Game.Shown("MixGuide(Clone)"));
    }

    [Fact]
    public void B6_GuideDialogs()
    {
        var level = Level(1, 0);
        // Each guide dialog hides the other; closing the second hides both and plays MixListSound.
        level.DisplayGuide1();
        Assert.True(Game.Shown("Guide1") && !Game.Shown("Guide2"));
        level.DisplayGuide2();
        Assert.True(Game.Shown("Guide2") && !Game.Shown("Guide1"));
        level.CloseGuide2();
        Assert.False(Game.Shown("Guide1") || Game.Shown("Guide2"));
        Assert.True(Game.Find<AudioSource>("MixListSound").isPlaying);
    }

    [Fact]
    public void B7_MixListOpensClosesAndEndsTheGuide()
    {
        var level = Level(1, 0);
        // Opening the mix list clears the Guide1 flag on the mix button.
        level.DisplayMixList();
        Host.Frame();
        Assert.True(Game.Shown("MixListMenu"));
        Assert.False(Animator("MixButton", "Guide1"));
        level.CloseMixList();
        Assert.False(Game.Shown("MixListMenu"));
    }

    [Fact]
    public void B7_InverseListByLevelRangeAndBack()
    {
        // Each level runs with progress one below its number. The inverse list shows a sprite
        // chosen by level range, and a second call returns to bg_mix.
        foreach (var (n, list) in new[] { (31, "bg_mix_2_1"), (35, "bg_mix_2_2"), (40, "bg_mix_2_3"), (50, "bg_mix_2") })
        {
            var level = Level(n, n - 1);
            level.DisplayMixList();
            level.InverseMixList();
            Assert.Equal(list, Game.Find<Image>("MixImage").sprite.name);
            level.InverseMixList();
            Assert.Equal("bg_mix", Game.Find<Image>("MixImage").sprite.name);
        }
    }

    [Fact]
    public void B8_RestartReloadsTheLevel()
    {
        // After one mix on level 5 two colours remain; restarting reloads PC_5 with its three
        // colours.
        var level = Level(5, 4);
        Drag(Color("pcolor_1"), 0.3f, 0);
        Assert.Equal(2, Colors().Length);
        level.RestartLevel();
        Host.Frame();
        Assert.Equal("PC_5", Host.Scene);
        Assert.Equal(3, Colors().Length);
    }

    [Fact]
    public void B8_NextLevelScoresOnce()
    {
        // Moving on from level 7 raises progress 6 to 7, but a progress of 9 is kept; both cases
        // load PC_8.
        Level(7, 6).ToNextLevel();
        Host.Frame();
        Assert.Equal(("PC_8", 7), (Host.Scene, GameManagerScript.progress_PC));
        Level(7, 9).ToNextLevel();
        Host.Frame();
        Assert.Equal(("PC_8", 9), (Host.Scene, GameManagerScript.progress_PC));
    }

    [Fact]
    public void B8_ToMainMenuShowsLoadingForASecond()
    {
        // The loading screen shows at once, and main_menu loads between 0.9 and 1.1 seconds later.
        Level(2, 1).ToMainMenu();
        Assert.True(Game.Shown("Loading"));
        Host.Run(0.9f);
        Assert.Equal("PC_2", Host.Scene);
        Host.Run(0.2f);
        Assert.Equal("main_menu", Host.Scene);
    }
}

/*
 * Drives the falling-colours levels through Host and checks their rules: the intro, timed spawning
 * and the widening palette, column moves, mixing on collision and its scoring, side mixes charging
 * the power button, the four powers, the game-over line, level unlocks and the pause menu. Every
 * test starts from Game.Fresh, either directly or through Level, Charged or Game.Start, so the
 * static score, charge, pause and failure fields begin at zero. Tests then move time forward with
 * Host.Frame or Host.Run and feed collisions and triggers in by hand through Host.Collide and
 * Host.Trigger.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FcTests
{
    /// <summary>
    /// Game.Fresh zeroes ScoreScript.scoreCount, so the starting score has to be set after the
    /// reset and before the scene loads. The frame after loading lets the scene's start-up code run
    /// with that score.
    /// </summary>
    public static void Level(int n, int score = 0)
    {
        Game.Fresh();
        ScoreScript.scoreCount = score;
        Host.LoadScene("FC_" + n);
        Host.Frame();
    }

    public static GameObject Place(string color, float x, float y)
    {
        // Loads a colour prefab by name from Prefabs/FallingColors and places it at the given
        // point. One frame is then run, so its start-up code has finished before the caller
        // inspects it.
        var g = Object.Instantiate(Resources.Load<GameObject>("Prefabs/FallingColors/" + color), new Vector2(x, y), Quaternion.identity);
        Host.Frame();
        return g;
    }

    // A falling colour that lands on the floor, as the physics engine reports it.
    public static GameObject Land(string color, float x, float y = -2.3f)
    {
        // The default y of -2.3 is the bottom-layer height these tests use. The frame after the
        // reported collision lets the game react to it, for example by retagging the colour
        // Fallen_Color, as C4 checks.
        var g = Place(color, x, y);
        Host.Collide(g, GameObject.Find("FC_floor"));
        Host.Frame();
        return g;
    }

    /// <summary>
    /// Matches only clones of the named prefab, whether they are fallen or still falling. Objects
    /// without the (Clone) suffix, or with any other tag, are never returned.
    /// </summary>
    public static GameObject[] Named(string name) { return GameObject.FindGameObjectsWithTag("Fallen_Color").Concat(GameObject.FindGameObjectsWithTag("Falling_Color")).Where(g => g.name == name + "(Clone)").ToArray(); }

    static GameObject[] Falling() { return GameObject.FindGameObjectsWithTag("Falling_Color"); }

    [Fact]
    public void C1_IntroShowsTwoInstructionsThenPlays()
    {
        // The intro has two steps: nextInstruction swaps the first instruction and Next button for
        // the second instruction and Play button.
        Game.Start("FC_intro");
        var intro = Game.Find<FcIntroScript>("FcIntro");
        Assert.True(Game.Shown("Instruction1") && Game.Shown("NextBtn"));
        Assert.False(Game.Shown("Instruction2") || Game.Shown("PlayBtn"));
        intro.nextInstruction();
        Assert.True(Game.Shown("Instruction2") && Game.Shown("PlayBtn"));
        Assert.False(Game.Shown("Instruction1") || Game.Shown("NextBtn"));
        // Play shows the LoadFC screen at once, but FC_1 only becomes the scene on the next frame.
        intro.PlayFallingColors();
        Assert.True(Game.Shown("LoadFC"));
        Host.Frame();
        Assert.Equal("FC_1", Host.Scene);
    }

    [Fact]
    public void C2_CountdownMusicThenANewPrimaryColourEveryFourSeconds()
    {
        // The runs below trace this timeline: the prepare-to-start object appears between 0.95 and
        // 1.05 s, the music starts between 3.95 and 4.05 s, and the first colour appears between
        // 4.95 and 5.05 s at y 7 in one of five columns 1.1 apart. The second colour appears
        // between 8.95 and 9.05 s, four seconds later.
        Level(1);
        Host.Run(0.95f);
        Assert.False(Game.Shown("prepareToStart(Clone)"));
        Host.Run(0.1f);
        Assert.True(Game.Shown("prepareToStart(Clone)"));
        Host.Run(2.9f);
        Assert.False(Game.Find<AudioSource>("FallingColors").isPlaying);
        Host.Run(0.1f);
        Assert.True(Game.Find<AudioSource>("FallingColors").isPlaying);
        Host.Run(0.9f);
        Assert.Empty(Falling());
        Host.Run(0.1f);
        var first = Assert.Single(Falling());
        Assert.Equal(7, first.transform.position.y);
        Assert.Contains(first.transform.position.x, new[] { -2.2f, -1.1f, 0f, 1.1f, 2.2f });
        Assert.StartsWith("FC_", Host.ClipsPlayed.Last().name);
        Host.Run(3.9f);
        Assert.Single(Falling());
        Host.Run(0.1f);
        Assert.Equal(2, Falling().Length);
        // At 17.05 s with a score of 0, every colour still falling is one of the first three
        // primaries.
        Host.Run(8);
        Assert.All(Falling(), c => Assert.Contains(c.name, new[] { "fcolor_1(Clone)", "fcolor_2(Clone)", "fcolor_3(Clone)" }));
    }

    [Fact]
    public void C2_PaletteWidensWithTheScore()
    {
        // Each pair is a score and how many leading entries of Prefabs.Colors may fall at that
        // score. The boundaries 1000/1001, 2999/3000, 3499/3500 and 3999/4000 show each step where
        // the palette grows by three.
        var ranges = new (int score, int colors)[] { (1000, 3), (1001, 6), (2999, 6), (3000, 9), (3499, 9), (3500, 12), (3999, 12), (4000, 15), (5000, 15) };
        foreach (var (score, colors) in ranges)
        {
            Level(1, score);
            // 5 + 4 * 14 = 61 seconds covers the first spawn at about 5 s plus one every four
            // seconds, which is roughly fifteen spawns.
            Host.Run(5 + 4 * 14);
            var names = Prefabs.Colors.Select(c => "fcolor_" + c + "(Clone)").ToList();
            // Every falling colour's index must lie inside the allowed palette; at score 3000, for
            // example, that is indices 0 to 8.
            Assert.All(Falling(), c => Assert.InRange(names.IndexOf(c.name), 0, colors - 1));
            // At least one colour must come from the three newest entries (6 to 8 at score 3000),
            // which shows the palette really widened. Random.InitState(1) in Game.Fresh makes this
            // draw repeatable.
            Assert.Contains(Falling(), c => names.IndexOf(c.name) >= colors - 3);
        }
    }

    [Fact]
    public void C3_MoveLeftAndRightWithinTheColumnsButNotWhilePaused()
    {
        Level(1);
        var color = Place("fcolor_1", 0, 5);
        var controls = Game.Find<FallingControlScript>("Controls");
        // Columns are 1.1 apart, so one move right from 0 reaches 1.1, and two more stop at 2.2,
        // the rightmost column.
        controls.MoveRight();
        Assert.Equal(1.1f, color.transform.position.x);
        controls.MoveRight();
        controls.MoveRight();
        Assert.Equal(2.2f, color.transform.position.x);
        // Four moves left from 2.2 reach -2.2; a fifth move at that edge leaves x unchanged.
        for (int i = 0; i < 4; i++) controls.MoveLeft();
        Assert.Equal(-2.2f, color.transform.position.x);
        controls.MoveLeft();
        Assert.Equal(-2.2f, color.transform.position.x);
        // While the game is paused, moves leave the colour where it is.
        Game.Find<PauseScript>("Pause").PauseGame();
        controls.MoveRight();
        Assert.Equal(-2.2f, color.transform.position.x);
    }

    [Fact]
    public void C4_LandingOnTheFloorFailsAndLandingOnAColourMixesAndScores()
    {
        Level(1);
        // A stored best of 30 is below the 50 this mix earns, so the high score is expected to
        // rise to 50.
        GameManagerScript.highScore_FC1 = 30;
        // Landing on the floor counts as a failed mix: the colour is retagged Fallen_Color and
        // loses its CollisionsScript.
        var below = Land("fcolor_2", 0);
        Assert.True(CollisionsScript.MixFailure);
        Assert.Equal("Fallen_Color", below.tag);
        Assert.Null(below.GetComponent<CollisionsScript>());
        // Placed one layer higher in the same column, at -1.3 over -2.3, before the collision is
        // reported.
        var falling = Place("fcolor_1", 0, -1.3f);
        Host.Collide(falling, below);
        Host.Frame();
        Assert.False(CollisionsScript.MixFailure);
        // Both source colours are destroyed and a single mixed colour takes the upper one's height
        // of -1.3. A score popup named after the mix appears and is gone by 2.1 seconds.
        var mixed = Assert.Single(Named("mcolor_1y2"));
        Assert.Equal(-1.3f, mixed.transform.position.y);
        Assert.Empty(Named("fcolor_1").Concat(Named("fcolor_2")));
        Assert.Equal(50, ScoreScript.scoreCount);
        Assert.True(Game.Shown("50_p_1y2(Clone)"));
        Assert.Equal(("50p", "50p", 50), (Game.Find<Text>("ScoreText").text, Game.Find<Text>("HighScoreText").text, GameManagerScript.highScore_FC1));
        Host.Run(2.1f);
        Assert.False(Game.Shown("50_p_1y2(Clone)"));
    }

    [Fact]
    public void C4_ALowerScoreLeavesTheHighScore()
    {
        Level(2, 40);
        // The stored high score is set after the level loads, and one more frame lets the texts
        // show 40p against 900p, which stays unchanged.
        GameManagerScript.highScore_FC2 = 900;
        Host.Frame();
        Assert.Equal(("40p", "900p", 900), (Game.Find<Text>("ScoreText").text, Game.Find<Text>("HighScoreText").text, GameManagerScript.highScore_FC2));
    }

    [Fact]
    public void C4_TheTopRayLendsTheColourAboveACollisionsScriptForOneSecond()
    {
        Level(1);
        Land("fcolor_3", 0);
        // A mixed colour placed directly on a fallen one gains a CollisionsScript, then loses it
        // again within 1.1 seconds.
        var above = Place("mcolor_1y2", 0, -1.3f);
        Host.Frame();
        Assert.NotNull(above.GetComponent<CollisionsScript>());
        Host.Run(1.1f);
        Assert.Null(above.GetComponent<CollisionsScript>());
    }

    [Fact]
    public void C4_FloorLiftsAColourThatSankBelowIt()
    {
        Level(1);
        // A colour landing at -2.5, below the floor height, is lifted to -2.0 to three decimals,
        // while one landing at -2.3 keeps its height.
        var color = Land("fcolor_1", 1.1f, -2.5f);
        Assert.Equal(-2f, color.transform.position.y, 3);
        var above = Land("fcolor_2", 0, -2.3f);
        Assert.Equal(-2.3f, above.transform.position.y);
    }

    [Fact]
    public void C4_PairTableByKind()
    {
        // Each row gives the falling prefab, the prefab under it, the expected result (or null for
        // none), the score for the mix and whether the lower colour survives. Two equal primaries
        // or two equal mixes make no new colour but still score, 25 and 100 respectively.
        var cases = new (string falling, string below, string result, int score, bool belowStays)[]
        {
            ("fcolor_1", "fcolor_1", null, 25, false), ("fcolor_3", "fcolor_2", "mcolor_2y3", 50, false),
            ("fcolor_1", "mcolor_1y2", "mcolor_1y2_1", 25, false), ("mcolor_1y2", "mcolor_1y2", null, 100, false),
            ("mcolor_1y2_3", "mcolor_1y3_2", "mcolor_4", 0, false), ("fcolor_3", "mcolor_4", "mcolor_4", 0, true),
        };
        foreach (var (falling, below, result, score, belowStays) in cases)
        {
            Level(1);
            // Prefabs whose names start with f are landed, so they become fallen colours; the
            // others are only placed at the bottom height.
            var b = below.StartsWith("f") ? Land(below, 0) : Place(below, 0, -2.3f);
            var a = Place(falling, 0, -1.3f);
            // A CollisionsScript is added only when the falling colour doesn't already have one,
            // so it never ends up with two.
            if (a.GetComponent<CollisionsScript>() == null) a.AddComponent<CollisionsScript>();
            Host.Frame();
            Host.Collide(a, b);
            Host.Frame();
            Assert.False(CollisionsScript.MixFailure);
            Assert.Equal(score, ScoreScript.scoreCount);
            // Unity's overloaded == treats a destroyed object as null, so this checks the falling
            // colour was destroyed. The lower colour is destroyed too unless belowStays is set.
            Assert.True(a == null);
            Assert.Equal(belowStays, b != null);
            // Last() is used because more than one instance of the result can exist. In the
            // fcolor_3 on mcolor_4 row, for example, the lower mcolor_4 stays.
            if (result != null) Assert.Equal(-1.3f, Named(result).Last().transform.position.y);
        }
    }

    [Fact]
    public void C4_AnUnlistedPairFailsAndFireKeepsTheColourFalling()
    {
        Level(1);
        // fcolor_2 on mcolor_1y2_1 is not a listed pair, so it fails like landing on the floor.
        // The falling colour is retagged Fallen_Color and a clip whose name starts with MixF_
        // plays.
        var below = Land("mcolor_1y2_1", 0);
        var falling = Place("fcolor_2", 0, -1.3f);
        Host.Collide(falling, below);
        Host.Frame();
        Assert.True(CollisionsScript.MixFailure);
        Assert.Equal("Fallen_Color", falling.tag);
        Assert.StartsWith("MixF_", Host.ClipsPlayed.Last().name);
        // A colour hit by a Fireball stays tagged Falling_Color.
        var burning = Place("fcolor_1", 1.1f, 0);
        Host.Collide(burning, Place("Fireball", 1.1f, 1));
        Assert.Equal("Falling_Color", burning.tag);
    }

    [Fact]
    public void C5_ThreeInARowOnOneLayerVanishAndCharge()
    {
        Level(1);
        Host.Run(5.1f);
        // Three copies of the same mix side by side on the bottom layer, at x -1.1, 0 and 1.1,
        // vanish together. They score 300, add one to sideMixCount and show a 300-point popup.
        foreach (float x in new[] { -1.1f, 0, 1.1f }) Place("mcolor_1y2", x, -2.3f);
        Host.Frame();
        Assert.Empty(Named("mcolor_1y2"));
        Assert.Equal(300, ScoreScript.scoreCount);
        Assert.Equal(1, FallingScript.sideMixCount);
        Assert.True(Game.Shown("300_p_1y2(Clone)"));
    }

    [Fact]
    public void C5_DifferentLayersOrColoursStillFallingStay()
    {
        Level(1);
        // The bottom row is broken by mcolor_1y3 in the middle, and the three primaries above are
        // still falling. All six objects remain and no side mix is counted.
        Place("mcolor_1y2", -1.1f, -2.3f);
        Place("mcolor_1y3", 0, -2.3f);
        Place("mcolor_1y2", 1.1f, -2.3f);
        Place("fcolor_1", -1.1f, -1.3f);
        Place("fcolor_1", 0, -1.3f);
        Place("fcolor_1", 1.1f, -1.3f);
        Host.Frame();
        Assert.Equal(6, GameObject.FindGameObjectsWithTag("Fallen_Color").Length + Falling().Length);
        Assert.Equal(0, FallingScript.sideMixCount);
    }

    /// <summary>
    /// The PowerButton image's sprite name reflects the current charge level.
    /// </summary>
    static string PowerSprite() { return Game.Find<Image>("PowerButton").sprite.name; }

    [Fact]
    public void C6_PowerButtonChargesWithSideMixes()
    {
        Level(1);
        var power = Game.Find<PowerButtonScript>("PowerButton");
        var sprites = new[] { "pwr_btn_1", "pwr_btn_2", "pwr_btn_3", "pwr_btn_4" };
        // sideMixCount values 0 to 3 map to sprites pwr_btn_1 to pwr_btn_4, each picked up within
        // 0.04 seconds.
        for (int count = 0; count <= 3; count++)
        {
            FallingScript.sideMixCount = count;
            Host.Run(0.04f);
            Assert.Equal(sprites[count], PowerSprite());
        }
        // Three side mixes make a power available, and six mark the button as charged twice.
        Assert.True(power.PowerAvailable && !power.ChargedTwice);
        FallingScript.sideMixCount = 6;
        Host.Frame();
        Assert.True(power.ChargedTwice);
        // Using a power while charged twice subtracts three, taking 6 down to 3, so a power is
        // still available.
        power.Power_1();
        Assert.True(power.PowerAvailable && !power.ChargedTwice);
        Assert.Equal(3, FallingScript.sideMixCount);
        // A count set to 9 reads 6 after one frame, so the counter is held at six.
        FallingScript.sideMixCount = 9;
        Host.Frame();
        Assert.Equal(6, FallingScript.sideMixCount);
    }

    [Fact]
    public void C6_NoPowerWithoutCharge()
    {
        Level(1);
        var power = Game.Find<PowerButtonScript>("PowerButton");
        var color = Land("fcolor_1", 0);
        // Two side mixes are one short of the three needed, so none of the four power calls has
        // any effect. There is no InverseMixPower, Wave or Sun, the count stays at 2, and the
        // colour and Snake are still there four seconds later.
        FallingScript.sideMixCount = 2;
        Host.Frame();
        power.Power_1();
        power.Power_2();
        power.Power_3();
        power.power_4();
        Host.Run(4);
        Assert.Null(color.GetComponent<InverseMixPower>());
        Assert.False(Game.Shown("Wave(Clone)") || Game.Shown("Sun"));
        Assert.Equal(2, FallingScript.sideMixCount);
        Assert.True(color != null && Game.Shown("Snake"));
    }

    static PowerButtonScript Charged(int level)
    {
        // Loads the level, sets a charge of three and runs a frame so the button has read it
        // before it is returned.
        Level(level);
        FallingScript.sideMixCount = 3;
        Host.Frame();
        return Game.Find<PowerButtonScript>("PowerButton");
    }

    [Fact]
    public void C6_TwoButtonsShareOneCharge()
    {
        var power = Charged(1);
        // The copy shares the static sideMixCount. Once one button spends the three charges the
        // count is 0, so the other's call does nothing and its image falls back to pwr_btn_1.
        var other = Object.Instantiate(power.gameObject, Vector2.right, Quaternion.identity).GetComponent<PowerButtonScript>();
        Host.Run(0.04f);
        Assert.True(power.PowerAvailable && other.PowerAvailable);
        power.Power_1();
        Host.Frame();
        other.Power_1();
        Assert.Equal(0, FallingScript.sideMixCount);
        Assert.False(other.PowerAvailable);
        Assert.Equal("pwr_btn_1", other.CurrentPowerBtnImg.sprite.name);
    }

    [Fact]
    public void C6_InverseMixPowerSplitsAMixedColour()
    {
        var power = Charged(1);
        // The upper colour is set back to -1.3 after landing, so it sits directly above the lower
        // one.
        var below = Land("fcolor_1y2_2", 0);
        var above = Land("fcolor_1", 0, -1.3f);
        above.transform.position = new Vector2(0, -1.3f);
        // Power_1 spends all three charges at once, leaving 0 and no power available.
        power.Power_1();
        Assert.Equal(0, FallingScript.sideMixCount);
        Assert.False(power.PowerAvailable);
        Host.Frame();
        // After one frame the lower colour carries InverseMixPower and sits at -2.2 to three
        // decimals. Colliding the upper colour with it destroys both and leaves an mcolor_1y2 at
        // about -2.2.
        Assert.NotNull(below.GetComponent<InverseMixPower>());
        Assert.Equal(-2.2f, below.transform.position.y, 3);
        Host.Collide(above, below);
        Host.Frame();
        Assert.True(above == null && below == null);
        Assert.Contains(Named("mcolor_1y2"), c => System.Math.Abs(c.transform.position.y + 2.2f) < 0.001f);
    }

    [Fact]
    public void C6_WaveSweepsTheLowColours()
    {
        var power = Charged(1);
        // Two colours sit on the bottom layer and one higher at y 0.5; the wave appears at -1.3.
        var low = Land("fcolor_1", -1.1f);
        var other = Land("fcolor_3", 1.1f);
        var high = Land("fcolor_2", -1.1f, 0.5f);
        power.Power_2();
        var wave = GameObject.Find("Wave(Clone)");
        Assert.Equal(-1.3f, wave.transform.position.y, 3);
        Assert.Equal(0, FallingScript.sideMixCount);
        // Only the two colours passed to the wave's trigger are gone by 2.1 seconds. The high one
        // survives, and the wave is gone 4.2 seconds after use.
        Host.Trigger("OnTriggerEnter2D", wave, low);
        Host.Frame();
        Host.Trigger("OnTriggerEnter2D", wave, other);
        Host.Run(2.1f);
        Assert.True(low == null && other == null && high != null);
        Host.Run(1.5f);
        Assert.True(high != null);
        Host.Run(0.6f);
        Assert.False(Game.Shown("Wave(Clone)"));
    }

    [Fact]
    public void C6_SnakeEatsTheCentreColumn()
    {
        var power = Charged(1);
        var centre = Land("fcolor_3", 0);
        var side = Land("fcolor_3", 1.1f);
        power.Power_3();
        Assert.False(power.PowerAvailable);
        // Power_3 raises the Snake sprite to sorting order 8, sets its PowerActivated flag and
        // plays snake_fall.
        Assert.Equal(8, Game.Find<SpriteRenderer>("Snake").sortingOrder);
        Assert.True(Game.Find<Animator>("Snake").GetBool("PowerActivated"));
        Assert.Equal("snake_fall", Host.StatePlayed(Game.Find<Animator>("Snake")));
        // By 2.05 s only the colour in column 0 is gone; the power button hides by 2.15 s and the
        // Snake by 3.15 s.
        Host.Run(2.05f);
        Assert.True(centre == null && side != null);
        Host.Run(0.1f);
        Assert.False(Game.Shown("PowerButton"));
        Host.Run(1);
        Assert.False(Game.Shown("Snake"));
    }

    [Fact]
    public void C6_SunMeltsTheSnow()
    {
        var power = Charged(4);
        // A snow2 object on the bottom layer is removed within 2.1 seconds of power_4, one of the
        // three melt prefabs appears, and the Sun is gone by 10.1 seconds.
        var snow = Object.Instantiate(Resources.Load<GameObject>("Prefabs/FallingColors/snow2"), new Vector2(0, -2.3f), Quaternion.identity);
        power.power_4();
        Assert.True(Game.Shown("Sun"));
        Assert.Equal(0, FallingScript.sideMixCount);
        Host.Run(2.1f);
        Assert.True(snow == null);
        Assert.Contains(new[] { "melt1(Clone)", "melt2(Clone)", "melt3(Clone)" }, Game.Shown);
        Host.Run(8);
        Assert.False(Game.Shown("Sun"));
    }

    static GameObject Line() { return GameObject.Find("GameOverLine"); }

    static void Hold(GameObject color, float seconds)
    {
        // Reports the colour staying on the line once per frame, for as many whole frames as fit
        // in the given seconds. The cast truncates, so at a frame time of 0.04, for example, 2.9
        // seconds gives 72 frames.
        for (int i = (int)(seconds / Host.FrameTime); i > 0; i--)
        {
            Host.Trigger("OnTriggerStay2D", Line(), color);
            Host.Frame();
        }
    }

    [Fact]
    public void C7_AColourHeldAtTheLineForThreeSecondsEndsTheGame()
    {
        // Held for 2.9 s, the red line shows but the game is not over yet; 0.3 s more passes three
        // seconds, and the menu appears with time stopped.
        Level(1, 700);
        var color = Land("fcolor_1", 0, 3.4f);
        Hold(color, 2.9f);
        Assert.True(Game.Shown("RedLine"));
        Assert.False(Game.Shown("GameOverMenu"));
        Hold(color, 0.3f);
        Host.Run(0.1f);
        Assert.True(Game.Shown("GameOverMenu"));
        Assert.Equal(0, Time.timeScale);
        // The score of 700 is saved in pc.json as FC1's high score. Below 5000 the next-level and
        // share buttons stay hidden, and FC_1 is still the scene one second later.
        Assert.Equal(700, Game.Saved.highScore_FC1);
        Assert.False(Game.Shown("NextLevelBtn") || Game.Shown("Fb_ShareBtn"));
        Host.Run(1);
        Assert.Equal("FC_1", Host.Scene);
    }

    [Fact]
    public void C7_LeavingTheLineCancelsTheGameOver()
    {
        Level(1);
        var color = Land("fcolor_1", 0, 3.4f);
        Hold(color, 1);
        // An exit trigger after one second hides the red line at once. Three more seconds bring no
        // game over, and the time scale stays at 1.
        Host.Trigger("OnTriggerExit2D", Line(), color);
        Assert.False(Game.Shown("RedLine"));
        Host.Run(3);
        Assert.False(Game.Shown("GameOverMenu"));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void C7_FiveThousandUnlocksTheNextLevelOnce()
    {
        Level(1, 5000);
        Host.Run(0.1f);
        // Starting level 1 at 5000 shows a single untagged unblocked_fc2 notice.
        Assert.Single(GameObject.FindGameObjectsWithTag("Untagged"), g => g.name == "unblocked_fc2(Clone)");
        var color = Land("fcolor_1", 0, 3.4f);
        Hold(color, 3.1f);
        Host.Run(0.1f);
        // At game over with 5000, the next-level and share buttons show, HighScore stays hidden,
        // the background is bg_go2 and 5000 is saved.
        Assert.True(Game.Shown("NextLevelBtn") && Game.Shown("Fb_ShareBtn"));
        Assert.False(Game.Shown("HighScore"));
        Assert.Equal("bg_go2", Game.Find<Image>("BackgroundImage").sprite.name);
        Assert.Equal(5000, Game.Saved.highScore_FC1);
    }

    [Fact]
    public void C7_NoNoticeWhenTheLevelWasAlreadyUnlocked()
    {
        Game.Fresh();
        // FC3's stored high score of 6000 is set before the scene loads, so scoring 5000 on level
        // 3 shows no unblocked_fc4 notice.
        GameManagerScript.highScore_FC3 = 6000;
        ScoreScript.scoreCount = 5000;
        Host.LoadScene("FC_3");
        Host.Run(0.2f);
        Assert.False(Game.Shown("unblocked_fc4(Clone)"));
    }

    [Fact]
    public void C7_FiveThousandOnTheLastLevelEndsTheGame()
    {
        // On level 5 a score past 5000 sets gameFinished and plays the celebration sound. Game
        // over then uses GameOverMenu2 with EndGameBtn and shows 5200p.
        Level(5, 5200);
        Host.Run(0.1f);
        Assert.True(UnblockedNotificationScript.gameFinished);
        Assert.True(Game.Shown("celebration_sound(Clone)"));
        Hold(Land("fcolor_2", 0, 3.4f), 3.1f);
        Host.Run(0.1f);
        Assert.True(Game.Shown("GameOverMenu2") && Game.Shown("EndGameBtn"));
        Assert.False(Game.Shown("GameOverMenu") || Game.Shown("ToMenuBtn"));
        Assert.Equal("5200p", Game.Find<Text>("CurrentScore2").text);
    }

    [Fact]
    public void C8_PauseStopsTimeAndResumes()
    {
        Level(1);
        var pause = Game.Find<PauseScript>("Pause");
        // PauseGame toggles. The first call pauses, shows the menu and sets the time scale to 0,
        // so six seconds spawn nothing; the second call undoes all three.
        pause.PauseGame();
        Assert.True(PauseScript.pause && Game.Shown("PauseMenu"));
        Assert.Equal(0, Time.timeScale);
        Host.Run(6);
        Assert.Empty(Falling());
        pause.PauseGame();
        Assert.False(PauseScript.pause || Game.Shown("PauseMenu"));
        Assert.Equal(1, Time.timeScale);
        pause.PauseGame();
        // ResumeGame after a pause has the same effect as the second toggle.
        pause.ResumeGame();
        Assert.False(PauseScript.pause || Game.Shown("PauseMenu"));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void C8_RestartQuitNextLevelAndTrophy()
    {
        Level(2, 300);
        // RestartGame reloads FC_2 and the score drops from 300 to 0 by the next frame. Quitting
        // shows Loading before main_menu loads.
        Game.Find<PauseScript>("Pause").RestartGame();
        Host.Frame();
        Assert.Equal(("FC_2", 0), (Host.Scene, ScoreScript.scoreCount));
        Game.Find<PauseScript>("Pause").QuitToMainMenu();
        Assert.True(Game.Shown("Loading"));
        Host.Frame();
        Assert.Equal("main_menu", Host.Scene);

        Level(1);
        // The next-level button image names the level after the current one: fc2 on FC_1 and fc3
        // on FC_2. ToNextLevel loads within 0.04 seconds, and GoToTrophy loads FC_end.
        Assert.Equal("fc2_btn_unblocked", Game.Find<PauseScript>("Pause").NextLevelButtonImg.sprite.name);
        Game.Find<PauseScript>("Pause").ToNextLevel();
        Host.Run(0.04f);
        Assert.Equal("FC_2", Host.Scene);
        Assert.Equal("fc3_btn_unblocked", Game.Find<PauseScript>("Pause").NextLevelButtonImg.sprite.name);
        Game.Find<PauseScript>("Pause").GoToTrophy();
        Host.Frame();
        Assert.Equal("FC_end", Host.Scene);
    }
}

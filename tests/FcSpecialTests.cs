/*
 * Tests the special events of the FC levels: the crab on level 2, the monkey and line protector on
 * level 3, the avalanche, snow and night on level 4, and the volcano, fireballs and camera shake
 * on level 5. It also tests the trophy scene. Each test starts a level through FcTests.Level and
 * places colours with Land or Place. It moves time with Host.Run or Host.Frame and sends
 * collisions and triggers with Host.Collide and Host.Trigger. It then checks tags, positions,
 * components and which objects are shown. An event's time is pinned by two runs, one just short of
 * the expected moment and one just past it.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static FcTests;

public class FcSpecialTests
{
    /// <summary>
    /// Drops z through the implicit Vector3 to Vector2 conversion, so positions compare as (x, y).
    /// </summary>
    static Vector2 At(GameObject g) { return g.transform.position; }

    [Fact]
    public void C9_CrabCrushesTheCentreColourIntoTwo()
    {
        Level(2);
        var centre = Land("fcolor_1", 0);
        var side = Land("fcolor_3", 1.1f);
        // Running 21.9 and then 0.2 seconds pins the crab's arrival between 21.9 and 22.1 seconds
        // of run time.
        Host.Run(21.9f);
        Assert.False(Game.Shown("Crab(Clone)"));
        Host.Run(0.2f);
        var crab = GameObject.Find("Crab(Clone)");
        Assert.Equal((4.5f, -2f), (At(crab).x, At(crab).y));
        Host.Frame();
        // One frame later the floor collider must be ignored against the crab's, and the crab must
        // walk left, toward x 0 from 4.5.
        Assert.True(Host.Ignored(GameObject.Find("FC_floor").GetComponent<Collider2D>(), crab.GetComponent<Collider2D>()));
        Assert.True(crab.GetComponent<Rigidbody2D>().velocity.x < 0);
        // A trigger on the centre colour takes the crab's collider away within a frame and plays
        // crab_attack.
        Host.Trigger("OnTriggerEnter2D", crab, centre);
        Host.Frame();
        Assert.Null(crab.GetComponent<Collider2D>());
        Assert.Equal("crab_attack", Host.StatePlayed(crab.GetComponent<Animator>()));
        Host.Run(0.6f);
        Assert.True(centre != null);
        // The centre colour goes between 0.6 and 0.75 seconds after the attack.
        Host.Run(0.15f);
        Assert.True(centre == null);
        // Pieces are taken below y 0 and then sorted by x, so the check reads the left piece first
        // and the right piece second.
        var pieces = Named("fcolor_1").Select(At).Where(p => p.y < 0).OrderBy(p => p.x).ToArray();
        Assert.Equal(new[] { (-1.1f, -2.3f), (1.1f, -2.3f) }, pieces.Select(p => (p.x, p.y)));
        // The side colour at x 1.1 ends 0.9 above the piece at -2.3, at -1.4. The 3 compares to
        // three decimals.
        Assert.Equal(-1.4f, At(side).y, 3);
    }

    [Fact]
    public void C9_CrabWalksPastColoursOffTheCentre()
    {
        Level(2);
        var side = Land("fcolor_1", -1.1f);
        Host.Run(22.1f);
        var crab = GameObject.Find("Crab(Clone)");
        // The colour at x -1.1 is off the centre, so a second later the crab still has its
        // collider and the colour stays, the one fcolor_1 below y 0.
        Host.Trigger("OnTriggerEnter2D", crab, side);
        Host.Run(1);
        Assert.True(side != null && crab.GetComponent<Collider2D>() != null);
        Assert.Single(Named("fcolor_1"), c => At(c).y < 0);
    }

    static GameObject Monkey()
    {
        Level(3);
        Host.Run(15.05f);
        // Either monkey prefab may be there by 15.05 seconds, so both clone names are tried.
        return GameObject.Find("Monkey(Clone)") ?? GameObject.Find("Monkey_2(Clone)");
    }

    // The colour that the monkey reaches, pushed by it: at x 1.1 it goes left, at -1.1 right.
    static GameObject Pushed(GameObject monkey, out float side)
    {
        // Monkey(Clone) reaches the colour at x 1.1, and Monkey_2(Clone) reaches it at -1.1.
        side = monkey.name == "Monkey(Clone)" ? 1.1f : -1.1f;
        var color = Place("fcolor_1", side, 0);
        Host.Trigger("OnTriggerEnter2D", monkey, color);
        Host.Frame();
        return color;
    }

    [Fact]
    public void C10_MonkeyAndLineProtectorComeAndGo()
    {
        var monkey = Monkey();
        Assert.NotNull(monkey);
        string protector = monkey.name == "Monkey(Clone)" ? "line_protector(Clone)" : "line_protector_2(Clone)";
        // Counting from 15.05 seconds, the protector shows between 16.45 and 16.55, is still shown
        // at 19.85 and is gone by 20.05. The monkey itself is destroyed by 21.15.
        Host.Run(1.4f);
        Assert.False(Game.Shown(protector));
        Host.Run(0.1f);
        Assert.True(Game.Shown(protector));
        Host.Run(3.3f);
        Assert.True(Game.Shown(protector));
        Host.Run(0.2f);
        Assert.False(Game.Shown(protector));
        Host.Run(1.1f);
        Assert.True(monkey == null);
    }

    [Fact]
    public void C10_MonkeyPushesAColourThatMixesByItsOwnTable()
    {
        var monkey = Monkey();
        var color = Pushed(monkey, out float side);
        Assert.Equal("Fallen_Color", color.tag);
        Assert.Null(color.GetComponent<CollisionsScript>());
        Assert.NotNull(color.GetComponent<MonkeyCollisionsScript>());
        Assert.Equal(RigidbodyConstraints2D.FreezeRotation, color.GetComponent<Rigidbody2D>().constraints);
        // The velocity points away from the side: 1.1 gives -2 (left), and -1.1 gives 2 (right).
        Assert.Equal(-2 * System.Math.Sign(side), color.GetComponent<Rigidbody2D>().velocity.x);
        var other = Land("fcolor_2", 0, -1.3f);
        // The pushed colour meets fcolor_2 at (0, -1.3). Both go, mcolor_1y2 takes the other's
        // place, and the score reaches 50.
        Host.Collide(color, other);
        Host.Frame();
        Assert.True(color == null && other == null);
        Assert.Equal((0f, -1.3f), (At(Named("mcolor_1y2").Single()).x, At(Named("mcolor_1y2").Single()).y));
        Assert.Equal(50, ScoreScript.scoreCount);
    }

    [Fact]
    public void C10_AFailedPushLandsAtTheMonkeysFinalPlace()
    {
        var monkey = Monkey();
        var color = Pushed(monkey, out float side);
        // A failed mix moves the colour at once, with no frame needed. It goes to (0, -0.5) for
        // Monkey(Clone) or to (0, -1.5) for Monkey_2(Clone), with a clip whose name starts with
        // MixF_.
        Host.Collide(color, Place("mcolor_1y2_1", 0, -1.3f));
        Assert.Equal(monkey.name == "Monkey(Clone)" ? -0.5f : -1.5f, At(color).y);
        Assert.Equal(0, At(color).x);
        Assert.StartsWith("MixF_", Host.ClipsPlayed.Last().name);
    }

    [Fact]
    public void C10_LineProtectorGivesAPushedColourItsCollisionsBack()
    {
        var monkey = Monkey();
        // After 1.5 seconds the protector is already shown, as the timing test above requires.
        Host.Run(1.5f);
        var color = Pushed(monkey, out float side);
        var protector = GameObject.Find(monkey.name == "Monkey(Clone)" ? "line_protector(Clone)" : "line_protector_2(Clone)");
        Host.Collide(color, protector);
        Host.Frame();
        Assert.Null(color.GetComponent<MonkeyCollisionsScript>());
        Assert.NotNull(color.GetComponent<CollisionsScript>());
    }

    [Fact]
    public void C10_PushedColourLosesTheMonkeysTableAfterASecond()
    {
        var color = Pushed(Monkey(), out float side);
        // The monkey's table is removed between 0.9 and 1.1 seconds after the push.
        Host.Run(0.9f);
        Assert.NotNull(color.GetComponent<MonkeyCollisionsScript>());
        Host.Run(0.2f);
        Assert.Null(color.GetComponent<MonkeyCollisionsScript>());
    }

    [Fact]
    public void C11_AvalancheSnowAndNight()
    {
        Level(4);
        var fallen = Land("fcolor_2", 1.1f);
        // Totals from the runs: Avalanche_3 appears between 31.9 and 32.1, Avalanche_4 by 34.1,
        // Avalanche and Avalanche_2 by 39.1, and the fallen colour is gone by 41.1.
        Host.Run(31.9f);
        Assert.False(Game.Shown("Avalanche_3"));
        Host.Run(0.2f);
        Assert.True(Game.Shown("Avalanche_3"));
        Assert.False(Game.Shown("Avalanche_4"));
        Host.Run(2);
        Assert.True(Game.Shown("Avalanche_4"));
        Assert.False(Game.Shown("Avalanche"));
        Host.Run(5);
        Assert.True(Game.Shown("Avalanche") && Game.Shown("Avalanche_2"));
        Assert.True(fallen != null);
        Host.Run(2);
        Assert.True(fallen == null);
        var snow = GameObject.FindGameObjectsWithTag("Snow").Single();
        // Snow lies at the fallen colour's x, 1.1, on the floor line at -2.3.
        Assert.Equal((1.1f, -2.3f), (At(snow).x, At(snow).y));
        Host.Run(2);
        // By 43.1 only Avalanche_3 is left, and it is gone by 53.1. Night comes between 59.9 and
        // 60.1 and ends by 120.1, with the power button back.
        Assert.False(Game.Shown("Avalanche") || Game.Shown("Avalanche_2") || Game.Shown("Avalanche_4"));
        Assert.True(Game.Shown("Avalanche_3"));
        Host.Run(10);
        Assert.False(Game.Shown("Avalanche_3"));
        Host.Run(6.8f);
        Assert.True(Game.Shown("PowerButton") && !Game.Shown("DayNight"));
        Host.Run(0.2f);
        Assert.False(Game.Shown("PowerButton"));
        Assert.True(Game.Shown("DayNight"));
        Host.Run(60);
        Assert.True(Game.Shown("PowerButton") && !Game.Shown("DayNight"));
    }

    [Fact]
    public void C12_VolcanoErupts()
    {
        Level(5);
        // EruptionSound appears between 54.9 and 55.1 seconds and Eruption by 60.0. A fireball is
        // at y 9 by 62.0, and all of them are hidden again by 64.1.
        Host.Run(54.9f);
        Assert.False(Game.Shown("EruptionSound"));
        Host.Run(0.2f);
        Assert.True(Game.Shown("EruptionSound"));
        Host.Run(4.9f);
        Assert.True(Game.Shown("Eruption"));
        Host.Run(2);
        var fireball = GameObject.Find("Fireball(Clone)");
        Assert.Equal(9, At(fireball).y);
        // The fireball's x must come from the level's own list of positions.
        Assert.Contains(At(fireball).x, FC5Script.fireballPositions);
        Host.Run(2.1f);
        Assert.False(Game.Shown("Eruption") || Game.Shown("EruptionSound"));
    }

    /// <summary>
    /// A fireball placed at (0, 5), above the floor colours.
    /// </summary>
    static GameObject Fireball() { return Place("Fireball", 0, 5); }

    [Fact]
    public void C12_FireballBurnsAColourIntoGray()
    {
        Level(5);
        var color = Land("fcolor_1y2", 0);
        var fireball = Fireball();
        Host.Collide(fireball, color);
        Host.Frame();
        // On the hit the fireball is switched off and a burn is shown. The colour goes between 0.7
        // and 0.9 seconds later, and mcolor_4 takes its place at y -2.3.
        Assert.False(fireball.activeSelf);
        Assert.True(Game.Shown("burn1(Clone)"));
        Host.Run(0.7f);
        Assert.True(color != null);
        Host.Run(0.2f);
        Assert.True(color == null && fireball == null);
        Assert.Equal(-2.3f, At(Named("mcolor_4").Single()).y);
        Host.Frame();
        // One more frame removes SideMixScript from the new gray colour.
        Assert.Null(Named("mcolor_4").Single().GetComponent<SideMixScript>());
    }

    [Fact]
    public void C12_FireballOnTheFloorBurnsOutAndOnAFallingColourStartsAgain()
    {
        Level(5);
        var fireball = Fireball();
        var falling = Place("fcolor_2", 0, 4);
        Host.Collide(fireball, falling);
        // Hitting a colour still tagged Falling_Color sends the fireball back to y 9 at once.
        // Hitting the floor destroys it within a frame and leaves a burn.
        Assert.Equal(9, At(fireball).y);
        Assert.Equal("Falling_Color", falling.tag);
        Host.Collide(fireball, GameObject.Find("FC_floor"));
        Host.Frame();
        Assert.True(fireball == null);
        Assert.True(Game.Shown("burn1(Clone)"));
    }

    [Fact]
    public void C13_CameraShakesForItsLengthFromFiftySixSeconds()
    {
        Level(5);
        var camera = GameObject.Find("Main Camera").transform;
        Host.Run(55.9f);
        // The camera rests at (0, 0, -10) at 55.9 seconds, is off centre at 56.9, and is back at
        // 60.1 and 60.6.
        Assert.Equal((0f, 0f, -10f), (camera.position.x, camera.position.y, camera.position.z));
        Host.Run(1);
        Assert.NotEqual((0f, 0f), (camera.position.x, camera.position.y));
        Host.Run(3.2f);
        Assert.Equal((0f, 0f, -10f), (camera.position.x, camera.position.y, camera.position.z));
        Host.Run(0.5f);
        Assert.Equal((0f, 0f), (camera.position.x, camera.position.y));
    }

    [Fact]
    public void C14_TrophySceneShowsItsButtonsAfterFiveSeconds()
    {
        Game.Start("FC_end");
        Assert.False(Game.Shown("NextBtn") || Game.Shown("ShareBtn"));
        // NextBtn and ShareBtn appear between 4.9 and 5.1 seconds.
        Host.Run(4.9f);
        Assert.False(Game.Shown("NextBtn"));
        Host.Run(0.2f);
        Assert.True(Game.Shown("NextBtn") && Game.Shown("ShareBtn"));
        Game.Find<TrophySceneScript>("Trophy").ToMainMenu();
        Assert.True(Game.Shown("Loading"));
        // ToMainMenu shows Loading at once, but the scene itself changes only after a frame,
        // because SceneManager.LoadScene waits for the end of the frame.
        Host.Frame();
        Assert.Equal("main_menu", Host.Scene);
    }
}

/*
 * The tests run the play scene that PlayTest builds, with the first stage's spawners off, or a few
 * hand-made objects on a bare GameTest scene. Each test sets a value, such as a wait time, a stage
 * or a score, or spawns and clicks objects. It then advances frames with Frames or Host.Frame so
 * the scripts can react before the asserts read their fields.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;
using static Scenery;

public class StageTests : PlayTest
{
    [Fact]
    public void J9_The_level_manager_turns_the_camera_and_switches_stages()
    {
        var upright = Add<MaintainRot>(Obj("Upright"));
        // With a one-second wait, 1.1 s of frames must pass the change point, so a timer under 0.5
        // shows it restarted. Setting 1000 afterwards stops timed changes, so only the explicit
        // ChangeStage calls switch stages in the loop.
        Level.WaitTime = 1;
        Frames(1.1f);
        Assert.True(Level.Timer < 0.5f);
        Level.WaitTime = 1000;

        var seen = new bool[5];
        // Eighty changes are made so that the seen array can confirm every one of the five stages
        // came up at least once.
        for (int i = 0; i < 80; i++)
        {
            Level.ChangeStage();
            Frames(0.05f);
            var flags = new[] { Level.bNormalStage, Level.bLeftStage, Level.bRightStage, Level.bUpStage, Level.bStillStage };
            // The index follows the flags order: 0 normal, 1 left, 2 right, 3 up, 4 stand-still.
            int stage = Array.IndexOf(flags, true);
            Assert.Equal(1, flags.Count(f => f));
            seen[stage] = true;
            var roll = Math.Round(Camera.main.transform.eulerAngles.z) % 360;
            // The roll is rounded and folded by 360 so that 360 counts as 0. For example, the
            // right stage (index 2) expects 270.
            Assert.Equal(new[] { 0, 90, 270, 180, 0 }[stage], roll);
            Assert.Equal(roll, Math.Round(upright.transform.eulerAngles.z) % 360);
            // Normal and up both use UpWardStage, so Distinct counts that shared object once when
            // checking that a single stage object is active.
            var active = new[] { Level.UpWardStage, Level.LeftWardStage, Level.RightWardStage, Level.UpWardStage, Level.StandStillStage };
            Assert.True(active[stage].activeSelf);
            Assert.Equal(1, active.Distinct().Count(s => s.activeSelf));
        }
        Assert.All(seen, Assert.True);

        // A real change of direction flashes the arrow and freezes the eight spawners for 3 s.
        while (Level.bLeftStage) Level.ChangeStage();
        // Waiting 3.1 s away from the left stage lets any earlier freeze end. The checks below
        // then see only the freeze caused by the change back to left.
        Frames(3.1f);
        while (!Level.bLeftStage) Level.ChangeStage();
        Frames(0.1f);
        var freeze = Get<FreezeTime>("Freeze Time");
        var arrows = Get<Arrows>("GUI Manager");
        Assert.True(arrows.RotateArrow.activeSelf);
        // The last argument is a precision in decimal places, so the arrow's roll must round to
        // 180.0.
        Assert.Equal(180, arrows.RotateArrow.transform.eulerAngles.z, 1);
        Assert.True(freeze.TimeFreezeGUI.activeSelf);
        Assert.All(freeze.SpawnManagers, m => Assert.False(m.bcanSpawn));
        Assert.All(freeze.SpawnManagers, m => Assert.Equal(0, m.timer));
        // With 3.1 s gone in total, the 3 s freeze has ended and both the overlay and the arrow
        // are hidden again.
        Frames(3);
        Assert.False(freeze.bIsTimeFrozen);
        Assert.False(freeze.TimeFreezeGUI.activeSelf);
        Assert.False(arrows.RotateArrow.activeSelf);
    }

    [Fact]
    public void J10_The_stand_still_stage_spawns_a_set_piece_and_a_cleared_group_ends_it()
    {
        EnterStandStill();
        var standStill = Level.SS_SPoint;
        Assert.True(standStill.bcanSpawn);
        // The set piece must appear between 5.9 s and 6.1 s. Before that the point can still
        // spawn, and after it the point cannot.
        Frames(5.9f);
        Assert.True(standStill.bcanSpawn);
        Frames(0.2f);
        Assert.False(standStill.bcanSpawn);
        // There are 16 candidate names, and exactly one of them must exist in the scene.
        var pieces = new[] { "Spinner", "Mega Masher" }.Concat(Enumerable.Range(1, 14).Select(i => "Group_" + i));
        Assert.Equal(1, pieces.Count(p => GameObject.Find(p) != null));

        // The bricks are read by reflection from the public fields B1 to B14. After all are
        // clicked, the destroyed component compares equal to null under Unity's overloaded
        // equality.
        var first = Spawn("Group_1", -3, 12, -3).GetComponent<Group_1>();
        Host.Frame();
        foreach (var brick in Enumerable.Range(1, 14).Select(i => Field<GameObject>(first, "B" + i))) Click(brick);
        Frames(0.05f);
        Assert.True(first == null);
        Assert.False(Level.StandStillStage.activeSelf);

        EnterStandStill();
        // Health is lowered first so the bar has room to grow. Clearing the group must scale it by
        // 1 + 100/750, so a bar of 0.5 would become about 0.5667.
        Health.MinusHealth(375);
        float bar = Bar;
        var group = Spawn("Group_10", 0, 0, -3).GetComponent<Group_10>();
        Host.Frame();
        foreach (var brick in Enumerable.Range(1, 16).Select(i => Field<GameObject>(group, "B" + i))) Click(brick);
        Frames(0.05f);
        var face = Get<Smiley>("Game Manager").smiley;
        Assert.True(group == null);
        Assert.True(face.activeSelf);
        Assert.Equal(bar * (1 + 100 / 750f), Bar, 4);
        Assert.False(Level.StandStillStage.activeSelf);
        Frames(3.1f);
        Assert.False(face.activeSelf);
    }

    [Fact]
    public void J11_Difficulty_rises_with_the_score_up_to_the_nightmare()
    {
        var dm = Difficulty;
        var effect = Get<Background_Effect>("Background");
        // Each single Host.Frame lets the difficulty manager read the new score before the checks.
        Score.Score = 150;
        Host.Frame();
        Assert.True(dm.bIsNormal);
        Assert.True(dm.UpwardSpawnM[2].enabled);
        Assert.Equal(3, dm.UpwardSpawnM[1].waitTime);
        Assert.Same(effect.BackgroundEffect[0], effect.Fog.material);
        Score.Score = 350;
        Host.Frame();
        Assert.True(dm.UpwardSpawnM[3].enabled);
        Assert.All(dm.UpwardSpawnP, p => Assert.Equal(0, p.limit));
        Assert.Same(effect.BackgroundEffect[1], effect.Fog.material);
        Score.Score = 700;
        Host.Frame();
        Assert.Equal(1, dm.UpwardSpawnM[0].waitTime);
        Assert.Equal(0.4f, effect.BG.minEnergy);
        Score.Score = 1400;
        Host.Frame();
        Assert.Equal(0.8f, dm.RightwardSpawnM[0].waitTime);

        // The first checks run within 0.1 s of reaching 2015. After 5 s the nightmare setup must
        // have finished and restored the score, health bar and cursor.
        Score.Score = 2015;
        Frames(0.1f);
        Assert.True(dm.bSetNightmare);
        Assert.False(dm.Score.enabled);
        Assert.False(dm.HealthBar.activeSelf);
        Assert.True(dm.Glitch.activeSelf);
        Assert.True(Screen.lockCursor);
        Assert.False(dm.Track1.isPlaying);
        Assert.True(Level.NightmareStage.activeSelf);
        Assert.False(Level.enabled);
        Assert.Equal(0.015f, Camera.main.backgroundColor.r);
        Frames(5);
        Assert.False(dm.bSetNightmare);
        Assert.True(dm.Score.enabled);
        Assert.True(dm.HealthBar.activeSelf);
        Assert.False(dm.Glitch.activeSelf);
        Assert.False(Screen.lockCursor);
        Assert.True(dm.Track2.isPlaying);
        Assert.True(dm.NightmareSpawnM[3].enabled);
        Assert.Same(effect.BackgroundEffect[3], effect.Fog.material);
    }

    [Fact]
    public void J11_Difficulty_thresholds_are_strict_but_the_nightmare_starts_at_2015()
    {
        var dm = Difficulty;
        // Each pair is a score and the expected index in the flags array. A score of 100 is still
        // easy and 101 is normal, but 2015 itself already gives the nightmare.
        foreach (var (score, level) in new[] { (100, 0), (101, 1), (300, 1), (301, 2), (600, 2), (601, 3), (1300, 3), (1301, 4), (2014, 4), (2015, 5) })
        {
            Score.Score = score;
            Host.Frame();
            var flags = new[] { dm.bIsEasy, dm.bIsNormal, dm.bIsHard, dm.bIsVeryHard, dm.bIsInsane, dm.bIsNightmare };
            Assert.Equal(level, Array.IndexOf(flags, true));
            Assert.Equal(1, flags.Count(f => f));
        }
    }
}

public class StageScriptTests : GameTest
{
    [Fact]
    public void J8_Spawners_spawn_from_a_free_point_with_its_drag_and_retry_a_busy_one_sooner()
    {
        // Each helper object becomes a prefab carrying a Rigidbody, so spawned copies have drag to
        // check.
        GameObject Plain(string name) => Host.Prefab(Add<Rigidbody>(Obj(name)).gameObject);
        var pool = new[] { Plain("Plain"), Plain("Heavy") };
        var glider = Plain("Glider");
        Add<SpawnSettings>(glider, s => s.drag = 3);
        var point = Add<SpawnPoint>(Obj("Point", position: new Vector3(0, 20, 0)), p => { p.blocks = pool; p.limit = 1; p.Blockdrag = 2; p.waitTime = 5; });
        var gliderPoint = Add<SpawnPoint>(Obj("Glider Point", position: new Vector3(30, 20, 0)), p => { p.blocks = new[] { glider }; p.waitTime = 5; });
        var spawner = Add<SpawnManager>(Obj("Spawner"), m => { m.spawnpoints = new[] { point.gameObject }; m.waitTime = 1; });
        Add<SpawnManager>(Obj("Glider Spawner"), m => { m.spawnpoints = new[] { gliderPoint.gameObject }; m.waitTime = 10; });
        Host.Frame();
        var block = GameObject.Find("Plain");
        // The spawned block takes the point's Blockdrag of 2, and the second pool entry must not
        // appear.
        Assert.Equal(2, block.rigidbody.drag);
        Assert.Null(GameObject.Find("Heavy"));
        Assert.True(point.bIsSpawning);
        Assert.Equal(270, GameObject.Find("Glider").transform.eulerAngles.z, 1);
        Host.Frame();
        // The glider's own drag of 3 is only seen one frame after it spawns.
        Assert.Equal(3, GameObject.Find("Glider").rigidbody.drag);

        // At one second the only point is still busy, so the spawner tries again at 75% of the time.
        Frames(0.95f);
        // The timer has not reached the one-second wait yet. Two frames later, the upper bound of
        // 0.79 leaves room for the time added after the retry.
        Assert.InRange(spawner.timer, 0.97f, 1);
        Frames(2 * Host.FrameTime);
        Assert.InRange(spawner.timer, 0.75f, 0.79f);
        // No new block was made, since the point was still busy.
        Assert.Same(block, GameObject.Find("Plain"));
    }

    [Fact]
    public void J11_The_background_colour_changes_after_5_to_8_seconds()
    {
        var camera = MainCamera();
        Add<Background_Color>(Obj("Background"));
        // Green is still zero at 4.9 s. At 8.1 s the colour must have changed, with each channel
        // between 0.2 and 0.65.
        Frames(4.9f);
        Assert.Equal(0, camera.backgroundColor.g);
        Frames(3.2f);
        var colour = camera.backgroundColor;
        Assert.All(new[] { colour.r, colour.g, colour.b }, c => Assert.InRange(c, 0.2f, 0.65f));
    }
}

using System;
using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;
using static Scenery;

public class BlockTests : PlayTest
{
    [Fact]
    public void J1_Clicking_a_clicker_destroys_it_with_effects_and_scores_one()
    {
        var clicker = Spawn("Clicker", 2, 3);
        Host.Frame();
        // The pixel is kept so the release below happens on the same spot.
        var pixel = Pixel(clicker);
        Host.Mouse(pixel, 0);
        Host.Frame();
        Assert.True(clicker == null);
        // Checked to one decimal, so any y from 3.35 up to 3.45 passes.
        Assert.Equal(3.4f, GameObject.Find("Halo").transform.position.y, 1);
        Assert.NotNull(GameObject.Find("Point"));
        Assert.NotNull(GameObject.Find("Shockwave"));
        Assert.True(Sounds.Clicker.isPlaying);
        Host.Mouse(pixel);
        Host.Frame();
        Assert.Equal(1, Score.Score);
        Assert.Equal("1", Get<GUIText>("Points").text);

        // A click on an untagged object, or with the middle button, scores nothing.
        Click(Solid("Sign", null, new Vector3(-6, 3, 0)));
        Click(Spawn("Clicker", -2, 3), 2);
        Frames(0.1f);
        Assert.Equal(1, Score.Score);
    }

    [Fact]
    public void J1_A_clicker_keeps_gravity_off_while_time_is_frozen()
    {
        var clicker = Spawn("Clicker", 0, 5);
        Get<FreezeTime>("Freeze Time").FreezingTime();
        Host.Frame();
        Assert.False(clicker.rigidbody.useGravity);
        // Gravity must be back on within 3.1 seconds of the freeze.
        Frames(3.1f);
        Assert.True(clicker.rigidbody.useGravity);
    }

    [Fact]
    public void J2_A_masher_cracks_then_bursts_for_five_and_a_mega_masher_ends_the_stage()
    {
        var masher = Spawn("Masher", 0, 3);
        Host.Frame();
        var cracks = masher.GetComponent<Masher>().Cracks;
        // One click shows crack 0, four show crack 2, and the fifth bursts the masher.
        Click(masher);
        Assert.True(cracks[0].activeSelf);
        Assert.False(cracks[1].activeSelf);
        Click(masher);
        Click(masher);
        Click(masher);
        Assert.True(cracks[2].activeSelf);
        Assert.True(masher != null);
        Click(masher);
        Assert.True(masher == null);
        Assert.True(Sounds.Masher2.isPlaying);
        Frames(0.2f);
        Assert.Equal(5, Score.Score);

        EnterStandStill();
        var mega = Spawn("Mega Masher", 0, 3);
        Host.Frame();
        var camera = Camera.main.transform;
        Click(mega);
        Assert.True(mega.GetComponent<Mega_Masher>().Cracks[0].activeSelf);
        // Positions are compared as text rounded to two decimals by ToString, so a shake under
        // 0.005 on every axis would not register.
        Assert.NotEqual(new Vector3(0, 0, -10).ToString(), camera.localPosition.ToString());
        // Seven clicks show every crack of a mega masher; the tenth bursts it and closes the
        // stand-still stage.
        for (int i = 0; i < 6; i++) Click(mega);
        Assert.All(mega.GetComponent<Mega_Masher>().Cracks, c => Assert.True(c.activeSelf));
        for (int i = 0; i < 3; i++) Click(mega);
        Assert.True(mega == null);
        Assert.False(Level.StandStillStage.activeSelf);
        Frames(1);
        Assert.Equal(55, Score.Score);
    }

    [Fact]
    public void J3_Dragging_over_every_point_slashes_each_kind_of_slasher()
    {
        var slasher = Spawn("Slasher", 0, 3);
        Host.Frame();
        var script = slasher.GetComponent<Slasher>();
        Host.Mouse(Pixel(script.P1), 0);
        Host.Frame();
        Assert.True(script.P1Hit);
        Assert.True(script.Hit1.activeSelf);
        Assert.False(slasher.rigidbody.useGravity);
        Host.Mouse(Input.mousePosition);
        Host.Frame();
        Assert.True(slasher.rigidbody.useGravity);

        int total = 0;
        foreach (var (name, points) in new[] { ("Slasher", 2), ("Slasher Lv2", 3), ("Slasher Lv3", 4), ("Slasher Lv4", 5) })
        {
            var block = name == "Slasher" ? slasher : Spawn(name, 0, 3);
            Host.Frame();
            // The script type is the block name without spaces: "Slasher Lv2" gives SlasherLv2
            // with fields P1 to P3, and each point adds one to the score.
            var parts = Enumerable.Range(1, points).Select(i => Field<GameObject>(block.GetComponent(typeof(Slasher).Assembly.GetType(name.Replace(" ", ""))), "P" + i)).ToArray();
            Drag(parts);
            Assert.True(block == null, name);
            Assert.NotNull(GameObject.Find("Halo"));
            total += points;
            Frames(0.2f);
            Assert.Equal(total, Score.Score);
        }
        Assert.True(Sounds.SlasherLv4.isPlaying);

        // A tutorial slasher stays up.
        var held = Spawn("Slasher", 0, 3);
        Add<SlashOn>(held);
        Frames(0.1f);
        Assert.False(held.rigidbody.useGravity);
    }

    [Fact]
    public void J4_Holding_over_a_spinner_spins_it_down_to_fifty_points_and_a_stage_change()
    {
        EnterStandStill();
        var spinner = Spawn("Spinner", 0, 3);
        Host.Frame();
        Hold(spinner, 1);
        // After one second of holding, SpinTime reads 2 to one decimal, so 1.95 up to 2.05.
        Assert.Equal(2, spinner.GetComponent<Spinner>().SpinTime, 1);
        Assert.NotEqual(0, Math.Round(spinner.transform.eulerAngles.z));
        Hold(spinner, 2.1f);
        Assert.True(spinner == null);
        Assert.True(Sounds.SpinnerY.isPlaying);
        Assert.False(Level.StandStillStage.activeSelf);
        Frames(1);
        Assert.Equal(50, Score.Score);

        Hold(Spawn("Mini Spinner", 0, 3), 1.1f);
        Frames(0.2f);
        Assert.Equal(55, Score.Score);
        Assert.True(Sounds.Spinner2.isPlaying);
    }

    [Fact]
    public void J5_Hits_in_one_held_drag_raise_the_combo_and_every_fifth_step_heals()
    {
        // Five slashers give ten points, passed one per frame while button 0 stays down.
        var points = new[] { -8, -4, 0, 4, 8 }.Select(x => Spawn("Slasher", x, 5).GetComponent<Slasher>()).SelectMany(s => new[] { s.P1, s.P2 }).ToArray();
        Host.Frame();
        // Half of the 750 health goes first so the heal has room to show.
        Health.MinusHealth(375);
        float bar = Bar;
        foreach (var point in points)
        {
            Host.Mouse(Pixel(point), 0);
            Host.Frame();
        }
        Host.Frame();
        Assert.Equal(6, Combo.comboMultipler);
        // One heal adds 72 of 750, so the bar grows by a factor of 1.096.
        Assert.Equal(bar * (1 + 72 / 750f), Bar, 4);
        Assert.False(Combo.bHeal);
        Frames(0.6f);
        Assert.Equal("x6", Get<GUIText>("Combo").text);
        Assert.Equal(6, Combo.HightestCombo);
        Assert.Equal(30, Score.Score);

        // The next heal waits for x10; letting go drops the combo and the heal steps start again at x5.
        for (int i = 0; i < 3; i++) Combo.combo();
        Host.Frame();
        Assert.False(Combo.bHeal);
        Combo.combo();
        Frames(0.05f);
        Assert.True(Combo.bHeal);
        Assert.True(Combo.HealIcon.activeSelf);
        Host.Mouse(Input.mousePosition);
        Frames(0.2f);
        Assert.Equal(1, Combo.comboMultipler);
        Assert.False(Combo.bIsthereCombo);
        Assert.Equal(5, Combo.healFactor);
        Assert.Equal(10, Combo.HightestCombo);
    }

    [Fact]
    public void J6_A_block_reaching_the_boundary_costs_health_until_the_game_is_over()
    {
        Host.Mouse(new Vector3(5, 5), 1);
        Host.Frame();
        Combo.comboMultipler = 4;
        var clicker = Spawn("Clicker", 0, -9.95f);
        while (clicker) Host.Frame();
        // A clicker costs 75 of 750, a tenth: 2.1 * 0.9 = 1.89.
        Assert.Equal(2.1f * 0.9f, Bar, 4);
        Assert.Equal(1, Combo.comboMultipler);
        Assert.True(Sounds.Hit.isPlaying);
        Assert.NotEqual(new Vector3(0, 0, -10).ToString(), Camera.main.transform.localPosition.ToString());
        var pauseButton = Get<Pause_Button>("Pause Icon");
        Assert.False(pauseButton.enabled);
        // The pause icon comes back within 0.55 seconds of the hit.
        Frames(0.55f);
        Assert.True(pauseButton.enabled);

        var warning = Get<GUIText>("Warning 1");
        while (!Health.bHealthLow)
        {
            var masher = Spawn("Masher", 0, -9.95f);
            while (masher) Host.Frame();
        }
        // Each masher multiplies the bar by 1 - 250/750 = 2/3, so this range is one masher wide.
        Assert.InRange(Bar, 0.4f * 2 / 3, 0.4f);
        Assert.Same(Health.LowHealthBar, Health.SpriteRender.sprite);
        Assert.True(Health.BordersLowHealth.activeSelf);
        Assert.False(Health.Borders.activeSelf);
        Assert.True(warning.enabled);
        // The cap of ten mashers keeps the loop finite if the game never ends.
        for (int i = 0; i < 10 && !Over.bIsGameOver; i++)
        {
            var masher = Spawn("Masher", 0, -9.95f);
            while (masher) Host.Frame();
        }
        Host.Frame();
        Assert.True(Over.EnterNScreen.activeSelf);
        Assert.False(Over.HealthBar.activeSelf);
        Assert.False(Over.Score.enabled);
        Assert.False(Over.PauseIcon.activeSelf);
        Assert.False(Over.enabled);
    }

    [Fact]
    public void J6_Damage_grows_with_the_kind_of_block()
    {
        foreach (var (name, damage) in new[] { ("Clicker", 75), ("Slasher", 100), ("Slasher Lv2", 125), ("Slasher Lv3", 150), ("Slasher Lv4", 200), ("Masher", 250) })
        {
            float before = Bar;
            var block = Spawn(name, 0, -9.95f);
            while (block) Host.Frame();
            // Each block scales the bar by 1 - damage/750; a masher's 250 takes a third.
            Assert.Equal(before * (1 - damage / 750f), Bar, 4);
        }
    }

    [Fact]
    public void J7_Edges_catchers_and_presets_remove_blocks_without_damage()
    {
        GameObject Trigger<T>(float x) where T : MonoBehaviour, new()
        {
            var go = Solid(typeof(T).Name, null, new Vector3(x, 0, 0), null, 4, 10, true);
            var script = Add<T>(go);
            foreach (var field in new[] { "Halo", "MasherHalo", "Shockwave" }.Where(f => typeof(T).GetField(f) != null))
                PlayScene.Link(script, (field, PlayScene.Prefabs["Halo"]));
            if (script is BoundaryDemo demo) demo.CShake = Camera.main.GetComponent<CameraShake>();
            return go;
        }
        Trigger<Edge>(20);
        Trigger<Destroy_Collision>(40);
        Trigger<Preset>(60);
        Trigger<BoundaryDemo>(80);
        Host.Mouse(new Vector3(5, 5), 1);
        Frames(0.1f);
        Combo.comboMultipler = 3;

        // Each block goes on the frame it enters; the first halo shows where the trigger put it.
        float? Drop(string name, float x, float y = 0)
        {
            var block = Spawn(name, x, y);
            Host.Frame();
            Assert.True(block == null, name);
            var halo = GameObject.Find("Halo");
            float? at = halo != null ? halo.transform.position.x : null;
            Frames(0.2f);
            return at;
        }
        // Edge and Destroy_Collision put the halo at the block, but slashers show it 0.6 and 1.8
        // lower on x; checked to two decimals.
        Assert.Equal(20, Drop("Clicker", 20));
        Assert.Equal(19.4f, Drop("Slasher", 20, 3).Value, 2);
        Assert.Equal(40, Drop("Masher", 40));
        Assert.Equal(38.2f, Drop("Slasher Lv3", 40, 3).Value, 2);
        // A preset removes the block with no halo and leaves the combo at 3.
        Assert.Null(Drop("Slasher Lv2", 60));
        Assert.Equal(3, Combo.comboMultipler);
        // The demo boundary takes two frames, drops the combo to 1 and shakes the camera, yet
        // leaves the bar full at 2.1.
        var demoed = Spawn("Clicker", 80);
        Host.Frame();
        Host.Frame();
        Assert.True(demoed == null);
        Assert.Equal(80, GameObject.Find("Halo").transform.position.x);
        Assert.Equal(1, Combo.comboMultipler);
        Assert.NotEqual(new Vector3(0, 0, -10).ToString(), Camera.main.transform.localPosition.ToString());
        Assert.Equal(2.1f, Bar);
    }
}

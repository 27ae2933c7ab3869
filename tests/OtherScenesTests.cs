/*
 * Each test builds its own small scene from GameTest and Scenery helpers, filling script fields
 * directly or through PlayScene.Link, then runs frames, keys and clicks and checks the outcome.
 * The scenes are the loading screen, the how-to-play pages, Facebook sign-in, the four-stage
 * tutorial, the reveal code with its duststorm, an assortment of effects and movers, and the torch
 * controls. Timed checks are bracketed with Frames calls on either side of the expected moment,
 * and the effects test relies on sixty frames a second.
 */
using System.Collections.Generic;
using System.Linq;
using Facebook;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;
using static Scenery;

public class OtherScenesTests : GameTest
{
    [Fact]
    public void J22_Loading_loads_scene_3_after_5_to_10_seconds_while_the_bar_turns()
    {
        Add<Loading>(Obj("Loading"));
        var bar = Add<LoadingBar>(Obj("Loading Bar"));
        Frames(0.5f);
        Assert.Equal(250, bar.transform.eulerAngles.z, 0.5);
        // At 4.95 s the level is still 0; by 10.05 s it is 3, so the load falls between 5 and 10
        // seconds.
        Frames(4.45f);
        Assert.Equal(0, Application.loadedLevel);
        Frames(5.1f);
        Assert.Equal(3, Application.loadedLevel);
    }

    [Fact]
    public void J19_The_how_to_play_pages_go_forward_and_back()
    {
        MainCamera();
        // Three pages with only the first shown; Next buttons sit on pages 1 and 2, and Back
        // buttons on pages 2 and 3.
        var pages = Enumerable.Range(1, 3).Select(i => Obj("Page " + i, active: i == 1)).ToArray();
        var next = pages.Take(2).Select(p => Solid("Next", p, new Vector3(5, -5, 0), "Finish")).ToArray();
        var back = pages.Skip(1).Select(p => Solid("Back", p, new Vector3(-5, -5, 0), "Respawn")).ToArray();
        for (int i = 0; i < 2; i++)
        {
            Add<Howtoplay_Next>(pages[i], n => { n.ThisMenu = pages[i]; n.NextMenu = pages[i + 1]; });
            Add<Howtoplay_Prev>(pages[i + 1], p => { p.ThisMenu = pages[i + 1]; p.PrevMenu = pages[i]; });
        }
        Host.Frame();
        // back[0] lives on the hidden second page, so clicking its spot changes nothing.
        Click(back[0]);
        Assert.True(pages[0].activeSelf);
        // Each pair gives the page expected to show after the click: 1, 2, 1, 0, then 1 again.
        foreach (var (button, shown) in new[] { (next[0], 1), (next[1], 2), (back[1], 1), (back[0], 0), (next[0], 1) })
        {
            Click(button);
            Assert.Equal(new[] { 0, 1, 2 }.Select(i => i == shown), pages.Select(p => p.activeSelf));
        }
    }

    [Fact]
    public void J21_Signing_in_shows_the_player_and_a_cancelled_login_stays_signed_out()
    {
        // Built as a function so the same menu can be rebuilt after the scene load below.
        static SignIn Menu()
        {
            MainCamera();
            Solid("Sign In Button", null, Vector3.zero, "Respawn");
            var picture = Add<GUITexture>(Obj("Picture"));
            var menu = Add<SignIn>(Obj("Sign In"), s => s.profilePicture = picture);
            Add<SignIn_GUI>(menu.gameObject, g => { g.SignInGUI = Enumerable.Range(0, 4).Select(i => Obj("Sign In GUI " + i, active: false)).ToArray(); g.Ppic = picture; });
            return menu;
        }
        var signIn = Menu();
        var button = GameObject.Find("Sign In Button");
        var gui = signIn.GetComponent<SignIn_GUI>().SignInGUI;
        var picture = signIn.profilePicture;
        // SignIn is off on the first frame and on by the second.
        Host.Frame();
        Assert.False(signIn.enabled);
        Host.Frame();
        Assert.True(signIn.enabled);

        // With no user id the login counts as cancelled: GUI 0 and 1 show and GUI 2 stays hidden.
        IOSFacebook.StandInUserId = null;
        Click(button);
        Assert.False(FB.IsLoggedIn);
        Assert.True(gui[0].activeSelf && gui[1].activeSelf);
        Assert.False(gui[2].activeSelf);

        // With an id and a first name the login succeeds; the extra frame lets the profile picture
        // get its texture.
        IOSFacebook.StandInUserId = "1001";
        IOSFacebook.StandInFirstName = "Ann";
        Click(button);
        Host.Frame();
        Assert.True(FB.IsLoggedIn);
        Assert.Equal("1001", FB.UserId);
        Assert.True(picture.texture != null);
        Assert.True(gui[2].activeSelf && gui[3].activeSelf);
        Assert.False(gui[0].activeSelf || gui[1].activeSelf);

        // The SDK's object outlives a scene load, so the menu built again finds the player signed in.
        Application.LoadLevel(3);
        Host.Frame();
        signIn = Menu();
        gui = signIn.GetComponent<SignIn_GUI>().SignInGUI;
        Frames(0.1f);
        Assert.True(signIn.enabled && FB.IsLoggedIn);
        Assert.Equal("1001", FB.UserId);
        Assert.True(gui[3].activeSelf);
        Assert.False(gui[0].activeSelf || gui[1].activeSelf);
        // Logging out in the menu signs the player out of FB.
        signIn.CallFBLogout();
        Assert.False(FB.IsLoggedIn);
    }

    [Fact]
    public void J23_The_tutorial_walks_through_its_four_stages_and_retries_failed_combos()
    {
        MainCamera();
        // Piece turns a one-script object into a prefab; Hidden makes inactive numbered objects;
        // Clear destroys the named object count times, one frame each, then runs one more frame.
        GameObject Piece<T>(string name) where T : MonoBehaviour, new() => Host.Prefab(Add<T>(Obj(name)).gameObject);
        GameObject[] Hidden(string name, int count) => Enumerable.Range(0, count).Select(i => Obj(name + " " + i, active: false)).ToArray();
        void Clear(string name, int count)
        {
            for (int i = 0; i < count; i++)
            {
                Object.Destroy(GameObject.Find(name));
                Host.Frame();
            }
            Host.Frame();
        }
        var intro = Obj("Intro Text");
        var manager = Add<TutorialManager>(Obj("Tutorial Manager"), m =>
        {
            m.BeginningText = intro;
            m.Dust = Obj("Dust", active: false);
            m.TutorialMusic = Add<AudioSource>(m.gameObject);
        });
        var combo = Add<ComboManager>(Obj("Combo Manager"), c => { c.HealIcon = Obj("Heal Icon"); c.enabled = false; });
        var one = Add<TutorialOne>(Obj("Tutorial 1"), t => PlayScene.Link(t, ("clicker", Piece<ObjectOne>("T1 Clicker")),
            ("clickerpartB", Piece<ObjectTwo>("T1 Part")), ("Text", Obj("T1 Text", active: false)), ("TextB", Obj("T1 Text B", active: false)), ("VisualCue", Obj("T1 Cue"))));
        var releasedSlashers = new[] { Piece<ObjectFour>("T2 Slasher A"), Piece<ObjectFour>("T2 Slasher B"), Piece<ObjectFour>("T2 Slasher C") };
        var firstSlasher = Host.Prefab(Add<ObjectThree>(Obj("T2 Slasher"), o => o.slasher = releasedSlashers).gameObject);
        var two = Add<TutorialTwo>(Obj("Tutorial 2"), t => PlayScene.Link(t, ("Text", Obj("T2 Text")), ("TextB", Obj("T2 Text B")), ("VisualCue", Obj("T2 Cue")),
            ("VisualCue2", Obj("T2 Cue 2")), ("VisualCue3", Obj("T2 Cue 3")), ("VisualCue4", Obj("T2 Cue 4")), ("slasherT2", firstSlasher)));
        var three = Add<TutorialThree>(Obj("Tutorial 3"), t => PlayScene.Link(t, ("Text", Obj("T3 Text")), ("TextB", Obj("T3 Text B")),
            ("TextC", Obj("T3 Text C")), ("TextTryAgain", Obj("T3 Try Again", active: false)), ("Heal", Obj("T3 Heal")), ("ComboGUI", Obj("T3 Combo")),
            ("CM", combo), ("ComboArrow", Hidden("T3 Arrow", 4)), ("VisualCue", Hidden("T3 Cue", 2)), ("slasherT3", Piece<ObjectFive>("T3 Slasher")),
            ("LastslasherT3", Piece<ObjectFive>("T3 Last Slasher")), ("clickerT3", Piece<ObjectFive>("T3 Clicker")), ("gliderT3", Piece<ObjectFive>("T3 Glider"))));
        var four = Add<TutorialFour>(Obj("Tutorial 4"), t => PlayScene.Link(t, ("Text", Obj("T4 Text")), ("TextB", Obj("T4 Text B", active: false)),
            ("QuitGui", Obj("T4 Quit", active: false)), ("Borders", Obj("Borders", active: false)), ("Stage", Obj("Stage", active: false)),
            ("VisualCue", Hidden("T4 Cue", 7)), ("Masher", Piece<ObjectSix>("T4 Masher")), ("Spinner", Piece<ObjectSix>("T4 Spinner")),
            ("ComboGUI", Obj("T4 Combo", active: false)), ("CM", combo)));
        var skip = Solid("Skip", null, new Vector3(15, 8, 0), "Quit");
        Add<SkipButton>(skip);

        // The tutorial waits while the intro text exists and starts within 0.05 s of its removal,
        // with music, dust and the first text.
        Frames(0.1f);
        Assert.False(manager.Tutorial1);
        Object.Destroy(intro);
        Frames(0.05f);
        Assert.True(manager.Tutorial1 && manager.TutorialMusic.isPlaying && manager.Dust.activeSelf && one.Text.activeSelf);
        // Stage 1 needs the clicker and then three parts gone; stage 2 needs the first slasher and
        // then A twice, B and C.
        Clear("T1 Clicker", 1);
        Assert.True(one.TextB.activeSelf);
        Clear("T1 Part", 3);
        Assert.True(manager.Tutorial2);
        Clear("T2 Slasher", 1);
        Assert.True(two.VisualCue4.activeSelf);
        Clear("T2 Slasher A", 2);
        Clear("T2 Slasher B", 1);
        Clear("T2 Slasher C", 1);
        Assert.True(manager.Tutorial3);

        // Each combo wave is tried again until it is cleared with a multiplier above 2, then above 4.
        Host.Mouse(Vector3.zero, 0);
        Host.Frame();
        // The first wave of slasher and clicker ends in a retry with the count back at 0; the same
        // wave repeated passes.
        combo.combo();
        Clear("T3 Slasher", 1);
        Clear("T3 Clicker", 1);
        Assert.True(three.TextTryAgain.activeSelf);
        Assert.Equal(0, three.ObjectsDestroyed);
        combo.combo();
        Clear("T3 Slasher", 1);
        Clear("T3 Clicker", 1);
        Assert.True(three.TextB.activeSelf && !three.TextTryAgain.activeSelf);
        // Four gliders cleared still leave ObjectsDestroyed at 2 and a retry, and the repeated
        // wave unlocks TextC and the heal.
        combo.combo();
        Clear("T3 Glider", 4);
        Assert.Equal(2, three.ObjectsDestroyed);
        Assert.True(three.TextTryAgain.activeSelf);
        combo.combo();
        Clear("T3 Glider", 4);
        Assert.True(three.TextC.activeSelf && combo.bHeal);
        // The button is released before the last slasher, and reaching stage 4 disables the combo
        // manager.
        Host.Mouse(Vector3.zero);
        Clear("T3 Last Slasher", 1);
        Assert.True(manager.Tutorial4);
        Assert.False(combo.enabled);

        Frames(0.05f);
        Assert.False(three.enabled);
        Assert.True(four.VisualCue[6].activeSelf);
        Clear("T4 Masher", 1);
        Clear("T4 Spinner", 1);
        // Clearing masher and spinner opens the stage with borders, combo GUI and quit GUI, and
        // turns combo back on.
        Assert.True(four.Borders.activeSelf && four.Stage.activeSelf && four.ComboGUI.activeSelf && four.QuitGui.activeSelf && combo.enabled);
        // Skip leaves for level 1.
        Click(skip);
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void J24_The_reveal_code_cycles_the_duststorm_and_spawns_the_reveal()
    {
        var storms = Enumerable.Range(1, 3).Select(i => Obj("Duststorm " + i, active: false)).ToArray();
        Add<Dustforce>(Obj("Dustforce"), d => d.Duststorm = storms);
        var reveal = Host.Prefab(Obj("Reveal"));
        Add<RevealCode>(Obj("Reveal Code"), r => { r.CheatInput = new bool[10]; r.RevealAction = reveal; });
        // The first frame stores Duststorm 1 and shows the first storm.
        Host.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("Duststorm"));
        Assert.True(storms[0].activeSelf);

        // Code presses each key in turn, then clicks right and left at the screen origin.
        void Code(params KeyCode[] keys)
        {
            foreach (var key in keys) Press(key);
            Click(Vector3.zero, 1);
            Click(Vector3.zero, 0);
        }
        // This sequence advances Duststorm from 1 to 2, swaps in the second storm and spawns the
        // reveal at (15, 10, 0).
        Code(KeyCode.DownArrow, KeyCode.UpArrow, KeyCode.W, KeyCode.DownArrow, KeyCode.S, KeyCode.A, KeyCode.RightArrow, KeyCode.LeftArrow, KeyCode.D);
        Assert.Equal(2, PlayerPrefs.GetInt("Duststorm"));
        Assert.Equal(new Vector3(15, 10, 0).ToString(), GameObject.Find("Reveal").transform.position.ToString());
        Assert.True(storms[1].activeSelf && !storms[0].activeSelf);

        var arrows = new[] { KeyCode.UpArrow, KeyCode.UpArrow, KeyCode.DownArrow, KeyCode.DownArrow, KeyCode.LeftArrow, KeyCode.RightArrow, KeyCode.LeftArrow, KeyCode.RightArrow };
        // Seven arrows plus clicks leave it at 2; the eighth arrow with clicks in a second call
        // brings it to 3.
        Code(arrows.Take(7).ToArray());
        Assert.Equal(2, PlayerPrefs.GetInt("Duststorm"));
        Code(KeyCode.RightArrow);
        Assert.Equal(3, PlayerPrefs.GetInt("Duststorm"));
        // All eight arrows followed by left then right clicks leave it at 3; one more left click
        // wraps it to 1 and brings back the first storm.
        foreach (var key in arrows) Press(key);
        Click(Vector3.zero, 0);
        Click(Vector3.zero, 1);
        Assert.Equal(3, PlayerPrefs.GetInt("Duststorm"));
        Click(Vector3.zero, 0);
        Assert.Equal(1, PlayerPrefs.GetInt("Duststorm"));
        Assert.True(storms[0].activeSelf && !storms[2].activeSelf);
    }

    [Fact]
    public void J25_Effects_and_movers_do_what_their_code_says()
    {
        var camera = MainCamera();
        Add<CameraTranslate>(camera.gameObject);
        GameObject Body(string name, Vector3 position) => Add<Rigidbody>(Obj(name, position: position)).gameObject;
        var ship = Add<Airship>(Obj("Airship", position: new Vector3(11.95f, 0, 0)));
        // A wait of 0.1 s is six frames at sixty a second, which the phase check below relies on.
        var lights = Add<BackLights>(Obj("Back Lights"), b => { b.BacklightA = Obj("Light A"); b.BacklightB = Obj("Light B"); b.WaitTime = 0.1f; });
        var glow = Add<GlowPulse>(Obj("Glow"), g => { g.GlowLight = Add<Light>(g.gameObject); g.GlowRangeA = 1; g.GlowRangeB = 2; });
        var halo = Add<BlockHalo>(Obj("Halo"), h => h.ScaleFactor = 0.1f);
        var shaken = Obj("Shaken", position: new Vector3(0, 5, 0));
        var shake = Add<CameraShake>(shaken, c => c.camTransform = shaken.transform);
        var charger = Add<Charger>(Body("Charger", new Vector3(5, 6.5f, 0)));
        charger.rigidbody.drag = 5;
        var bullet = Add<Bullet>(Body("Bullet", new Vector3(-5, 0, 0)));
        Add<Shoot>(Obj("Gun", position: new Vector3(0, 20, 0)), s => { s.SpawnPoint = s.transform; s.TimeLimit = 0.5f; s.Block = Host.Prefab(Body("Shell", Vector3.zero)); });
        var shuriken = Add<Shuriken>(Body("Shuriken", new Vector3(-8, 0, 0)));
        shuriken.rigidbody.useGravity = false;
        var roamer = Add<RandomMove>(Obj("Roamer"));
        var head = Add<Spin_Head>(Obj("Head"));
        var brief = Add<DestorySelf>(Obj("Brief"), d => d.t = 0.5f);

        Host.Frame();
        // The shake lasts 0.2 s: by frame 3 the object has moved off y 5, and after 61 frames it
        // is back.
        shake.Shake(0.2f);
        var lightStates = new HashSet<bool>();
        bool lit = lights.BacklightA.activeSelf;
        // shortestPhase starts at 60, the loop length, so with fewer than two switches it stays in
        // range.
        int lastSwitch = -1, shortestPhase = 60;
        var ranges = new HashSet<float>();
        for (int i = 0; i < 60; i++)
        {
            Host.Frame();
            Assert.Equal(lights.BacklightA.activeSelf, lights.BacklightB.activeSelf);
            if (lights.BacklightA.activeSelf != lit)
            {
                // The first switch only records its frame; gaps are measured from the second
                // switch on.
                if (lastSwitch >= 0) shortestPhase = System.Math.Min(shortestPhase, i - lastSwitch);
                lit = !lit;
                lastSwitch = i;
            }
            lightStates.Add(lights.BacklightA.activeSelf);
            ranges.Add(glow.GlowLight.range);
            Assert.InRange(roamer.transform.position.x, -15, 15);
            if (i == 3) Assert.NotEqual(5, shaken.transform.localPosition.y);
            // Frame 20 is about a third of a second in: the halo is gone while the object with t
            // 0.5 is still alive.
            if (i == 20) Assert.True(halo == null && brief != null);
        }
        Assert.Equal(2, lightStates.Count);
        // Every wait is 0.1 s here, so the lights stay on or off six frames at least.
        Assert.InRange(shortestPhase, 6, 60);
        Assert.Subset(ranges, new HashSet<float> { 1, 2 });
        // The airship starts at 11.95 and must be moving left.
        Assert.True(ship.Move && ship.transform.position.x < 12);
        Assert.Equal(5, shaken.transform.localPosition.y);
        Assert.True(brief == null);
        Assert.Equal(25, head.transform.eulerAngles.z, 0.5);
        Assert.True(shuriken.transform.eulerAngles.z > 0);
        Assert.True(bullet.rigidbody.velocity.y < -40);
        Assert.True(GameObject.Find("Shell").rigidbody.velocity.y < -5);
        Assert.Equal(-1.2f, camera.transform.position.x, 2);
        Assert.Equal(1.83f, camera.transform.position.y, 2);
        Assert.False(charger.rigidbody.useGravity);
        // About 1 s in, the charger floats between y 4 and 6; 3.5 s later it has gravity and falls
        // faster than 5.
        Assert.InRange(charger.transform.position.y, 4, 6);
        Frames(3.5f);
        Assert.True(charger.rigidbody.useGravity);
        Assert.True(charger.rigidbody.velocity.y < -5);
        float turned = shuriken.transform.eulerAngles.z;
        Host.Frame();
        // A 7 rad/s spin over one 1/60 s frame is 7 × 180 / π / 60 ≈ 6.68°; adding 360 before the
        // modulo keeps the difference positive across the 0° wrap.
        Assert.Equal(7 * 180 / System.Math.PI / 60, (shuriken.transform.eulerAngles.z - turned + 360) % 360, 2);
    }

    [Fact]
    public void J26_Keys_light_their_torch_and_show_the_pressed_arrow_while_held()
    {
        // Four objects per set, with the first and the rest given separate starting active states.
        GameObject[] Set(string name, bool firstActive, bool othersActive) =>
            Enumerable.Range(0, 4).Select(i => Obj(name + " " + i, active: i == 0 ? firstActive : othersActive)).ToArray();
        // Torch 0 starts lit, every arrow shows and no pressed arrow does.
        var torches = Add<TorchControl>(Obj("Torches"), t => { t.Torch = Set("Torch", true, false); t.Arrows = Set("Arrow", true, true); t.PressedArrows = Set("Pressed", false, false); });
        Host.Frame();
        // Holding Down lights torch 1 and swaps arrow 1 for its pressed form; releasing restores
        // the arrow but leaves torch 1 lit.
        Host.Keys(KeyCode.DownArrow);
        Host.Frame();
        Assert.True(torches.Torch[1].activeSelf && !torches.Torch[0].activeSelf);
        Assert.True(torches.PressedArrows[1].activeSelf && !torches.Arrows[1].activeSelf);
        Host.Keys();
        Host.Frame();
        Assert.True(torches.Arrows[1].activeSelf && !torches.PressedArrows[1].activeSelf);
        Assert.True(torches.Torch[1].activeSelf);
        // A lights torch 3, D torch 2 and W torch 0, each putting out the one before.
        Press(KeyCode.A);
        Assert.True(torches.Torch[3].activeSelf && !torches.Torch[1].activeSelf);
        Press(KeyCode.D);
        Assert.True(torches.Torch[2].activeSelf && !torches.Torch[3].activeSelf);
        Press(KeyCode.W);
        Assert.True(torches.Torch[0].activeSelf && !torches.Torch[2].activeSelf);
    }
}

/*
 * A main menu is built by hand in the constructor: a camera, the play target and two three-target
 * menus, each made of solid points paired with hidden hit sprites, plus the leaderboard masher,
 * the easter egg and the score menus. Fields are filled by name through PlayScene.Link, and
 * ResetHits receives all three target scripts and all their hit sprites. Each test then moves,
 * drags or clicks the mouse over these objects and checks flags, active states, PlayerPrefs and
 * the loaded level. Most tests first wait 2.3 s, since J15 shows a slash at 1 s is ignored.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;
using static Scenery;

/// <summary>The main menu (scene 1): the three slash targets, the leaderboard masher and the score menus.</summary>
public class MenuTests : GameTest
{
    /// <summary>
    /// Handles kept so the tests can assert on the objects the constructor wired up.
    /// </summary>
    readonly GameObject mainMenu, muteButton, scoreMenu, noScoreMenu;
    readonly Menu_Play play;
    readonly Menu_About about, howTo;
    readonly Menu_Masher masher;
    readonly TracePlay[] traces;
    readonly CameraTranslate translate;

    public MenuTests()
    {
        var camera = MainCamera();
        camera.transform.localPosition = new Vector3(-1.3f, 2, -10);
        // Added disabled; only J17 turns it on, to check that the score menu switches it off and
        // the back button switches it on again.
        translate = Add<CameraTranslate>(camera.gameObject, t => t.enabled = false);
        Add<MenuControllor>(Obj("Menu Controllor"));
        var resets = Add<ResetHits>(Obj("Reset Hits"));
        mainMenu = Obj("Main Menu");
        muteButton = Solid("Mute Button", mainMenu, new Vector3(8, 6, 0), "Pause");
        var shockwave = Host.Prefab(Obj("Shockwave"));
        var fx = Add<AudioSource>(mainMenu);
        // Four traces at local x 0 to 3 and y 8, each with a 2 s wait, a hidden halo and a
        // disabled animator; J20 expects trace 3 back at (3, 8, 0) after it resets.
        traces = Enumerable.Range(0, 4).Select(i => Add<TracePlay>(Obj("Trace " + i, mainMenu, new Vector3(i, 8, 0)), t =>
        {
            t.x = i;
            t.y = 8;
            t.WaitTime = 2;
            t.Halo = Obj("Trace Halo", t.gameObject, active: false);
            t.Ani = Add<Animator>(t.gameObject, a => a.enabled = false);
        })).ToArray();

        // Builds one slash target at x with points solid colliders named P1 to Pn, each paired
        // with a hidden HitN sprite; point i sits at local x (i − 2) × 1.2, so three points land
        // at −1.2, 0 and 1.2.
        T Slasher<T>(string name, string tag, float x, int points) where T : MonoBehaviour, new()
        {
            var root = Obj(name, mainMenu, new Vector3(x, 0, 0));
            var script = Add<T>(root);
            for (int i = 1; i <= points; i++)
                PlayScene.Link(script, ("P" + i, Solid("P" + i, root, new Vector3((i - 2) * 1.2f, 0, 0), tag, 0.8f, 0.8f)),
                    ("Hit" + i, Add<SpriteRenderer>(Obj("Hit" + i, root), s => s.enabled = false)));
            // Every target shares the shockwave prefab, mute button, effects source and ResetHits.
            PlayScene.Link(script, ("Shockwave", shockwave), ("Mute_button", muteButton), ("Fx", fx), ("RHits", resets));
            if (script is Menu_About menu) menu.TPlay = traces;
            return script;
        }
        play = Slasher<Menu_Play>("Play", "Slasher", -6, 2);
        about = Slasher<Menu_About>("About", "Slasher Lv2", 0, 3);
        // The two Menu_About targets differ only in their level number; J16 expects How To Play to
        // load level 5.
        about.LevelNumb = 4;
        howTo = Slasher<Menu_About>("How To Play", "Slasher Lv2", 6, 3);
        howTo.LevelNumb = 5;
        // Eight hit sprites in all: two from Play and three each from About and How To Play.
        PlayScene.Link(resets, ("Play", play), ("About", about), ("How_to", howTo),
            ("Hits", new[] { play.Hit1, play.Hit2, about.Hit1, about.Hit2, about.Hit3, howTo.Hit1, howTo.Hit2, howTo.Hit3 }));

        scoreMenu = Obj("Score Menu", active: false);
        noScoreMenu = Obj("No Score Menu", active: false);
        // MashLimit 3 matches the three clicks in MashLeaderboard, and the shockwave prefab serves
        // as both Halo and Shockwave.
        masher = Add<Menu_Masher>(Solid("Leaderboard", mainMenu, new Vector3(0, -4, 0), "Masher", 2), m => PlayScene.Link(m,
            ("Gobject", new[] { mainMenu, Obj("Logo"), Obj("Title"), Obj("Credits"), Obj("Sign In") }), ("TPlay", traces), ("Score_Menu", scoreMenu),
            ("NoScore_Menu", noScoreMenu), ("Mute_button", muteButton), ("Fx", fx), ("Halo", shockwave), ("Shockwave", shockwave), ("MashLimit", 3), ("RHits", resets)));
        // The easter egg watches all three targets and the masher, and drives the traces.
        Add<EasterEgg>(Obj("Easter Egg"), e => PlayScene.Link(e, ("MP", play), ("MA1", about), ("MA2", howTo), ("MM", masher), ("TPlay", traces)));

        // Seven rank objects, 0 to 6, one per score band tested in HudTests.
        Add<ScoreMenu>(scoreMenu, s => PlayScene.Link(s, ("NameText", Text("Name", scoreMenu)), ("PointsText", Text("Points", scoreMenu)),
            ("ComboText", Text("Combo", scoreMenu)), ("Rankings", Enumerable.Range(0, 7).Select(i => Obj("Rank " + i, scoreMenu, active: false)).ToArray()), ("CT", translate)));
        // About_Quit serves as the score menu's back action: it hides scoreMenu and brings
        // mainMenu back.
        var back = Add<About_Quit>(scoreMenu, q => PlayScene.Link(q, ("Gobject", new[] { mainMenu }), ("About_Menu", scoreMenu), ("Mute_button", muteButton), ("CT", translate)));
        Add<ClearScore>(scoreMenu, c => c.Scoremenu = back);
        // Both buttons sit at z −1, nearer the camera at z −10 than the menu at z 0, and the tests
        // find them by name.
        Solid("Clear Button", scoreMenu, new Vector3(4, -4, -1), "Finish");
        Solid("Back Button", scoreMenu, new Vector3(-4, -4, -1), "Quit");
    }

    /// <summary>Points at the leaderboard, lets the camera settle behind the mouse, and mashes it to its limit.</summary>
    void MashLeaderboard()
    {
        Host.Mouse(Pixel(masher.gameObject));
        Frames(0.05f);
        // Three clicks reach the masher's limit of 3.
        for (int i = 0; i < 3; i++) Click(masher.gameObject);
    }

    [Fact]
    public void J15_Slashing_both_play_targets_once_the_menu_is_ready_loads_the_game()
    {
        // After 1 s the menu is not ready yet, so the first slash leaves P1Hit false.
        Frames(1);
        Drag(play.P1);
        Assert.False(play.P1Hit);

        // By 2.3 s in total the slash registers and shows its hit sprite.
        Frames(1.3f);
        Drag(play.P1);
        Assert.True(play.P1Hit);
        Assert.True(play.Hit1.enabled);
        Drag(play.P2);
        // The second point completes Play: level 2 loads, the mute button hides and both hit flags
        // are cleared.
        Assert.Equal(2, Application.loadedLevel);
        Assert.False(muteButton.activeSelf);
        Assert.False(play.P1Hit || play.P2Hit);
    }

    [Fact]
    public void J16_Slashing_all_three_about_targets_loads_its_scene_and_half_slashes_clear_after_10_seconds()
    {
        Frames(2.3f);
        Drag(about.P1);
        Assert.True(about.P1Hit && about.Hit1.enabled && about.Fx.isPlaying);
        // A half-finished slash still stands at 9.8 s and is gone by 10.2 s, with its hit sprite
        // hidden.
        Frames(9.8f);
        Assert.True(about.P1Hit);
        Frames(0.4f);
        Assert.False(about.P1Hit || about.Hit1.enabled);

        // A single drag across all three points is enough to load the menu's level.
        Drag(howTo.P1, howTo.P2, howTo.P3);
        Assert.Equal(5, Application.loadedLevel);
    }

    [Fact]
    public void J17_Mashing_the_leaderboard_shows_the_saved_record_and_the_quit_button_returns()
    {
        PlayerPrefs.SetString("Player Name", "Ann");
        PlayerPrefs.SetInt("Player Score", 450);
        PlayerPrefs.SetInt("Highest Combo", 7);
        translate.enabled = true;
        Frames(2.3f);
        MashLeaderboard();
        Assert.False(mainMenu.activeSelf);
        Assert.True(scoreMenu.activeSelf);
        Assert.False(noScoreMenu.activeSelf);
        var record = scoreMenu.GetComponent<ScoreMenu>();
        Assert.Equal("Ann", record.NameText.text);
        Assert.Equal(90, record.NameText.pixelOffset.x);
        Assert.Equal("Score: 450", record.PointsText.text);
        Assert.Equal("Highest Combo: 7", record.ComboText.text);
        Assert.True(record.Rankings[2].activeSelf);
        // Opening the score menu is expected to disable camera translation.
        Assert.False(translate.enabled);

        Click(GameObject.Find("Back Button"));
        Assert.True(mainMenu.activeSelf);
        Assert.False(scoreMenu.activeSelf);
        Assert.True(translate.enabled);
        // Going back keeps the saved record.
        Assert.True(PlayerPrefs.HasKey("Player Name"));
    }

    [Fact]
    public void J17_Clearing_the_record_leaves_the_empty_score_menu_for_the_next_visit()
    {
        PlayerPrefs.SetString("Player Name", "Ann");
        Frames(2.3f);
        MashLeaderboard();
        Click(GameObject.Find("Clear Button"));
        // Clearing removes both keys and returns to the main menu, so the next mash finds no
        // record and shows the empty menu.
        Assert.False(PlayerPrefs.HasKey("Player Name") || PlayerPrefs.HasKey("Player Score"));
        Assert.True(mainMenu.activeSelf);
        MashLeaderboard();
        Assert.True(noScoreMenu.activeSelf);
    }

    [Fact]
    public void J18_The_menu_mute_button_toggles_the_music_and_its_cross()
    {
        var music = Add<MainMenu_Mute>(Obj("Music"), m => { m.Track1 = Add<AudioSource>(m.gameObject); m.Cross = Obj("Cross", active: false); });
        Frames(0.1f);
        Click(muteButton);
        Assert.True(music.Track1.mute && music.Cross.activeSelf);
        // Button 1, the right button, toggles the mute back just as the left button did.
        Click(muteButton, 1);
        Assert.False(music.Track1.mute || music.Cross.activeSelf);
        // Clicking a play target must not touch the music mute.
        Click(play.P1);
        Assert.False(music.Track1.mute);
    }

    [Fact]
    public void J20_The_trace_follows_the_mouse_and_the_easter_egg_presses_every_trace()
    {
        var line = Add<MainMenuTraceLine>(Obj("Trace Line"), t => { t.TraceGlow = Obj("Glow", active: false); t.TraceEffect = Obj("Effect"); });
        var trace = Add<Animator>(Solid("Trace", mainMenu, new Vector3(-6, 5, 0), "Trace"), a => a.enabled = false);
        Frames(2.3f);
        // Holding the left button at world (3, 4) shows the glow at x 3.
        Host.Mouse(Host.PixelOf(new Vector3(3, 4, 0)), 0);
        Host.Frame();
        Assert.True(line.TraceGlow.activeSelf);
        Assert.Equal(3, line.TraceGlow.transform.position.x, 1);
        Assert.Equal(1, line.TraceEffect.transform.localPosition.y, 1);
        // Releasing hides the glow and puts the effect at local y −6.
        Host.Mouse(Input.mousePosition);
        Host.Frame();
        Assert.False(line.TraceGlow.activeSelf);
        Assert.Equal(-6, line.TraceEffect.transform.localPosition.y);
        Click(trace.gameObject);
        Assert.True(trace.enabled);

        // Two of the three targets are not enough to trigger the egg.
        Drag(play.P1, about.P1);
        Assert.False(traces[0].bIsPressed);
        Drag(howTo.P1);
        Click(masher.gameObject);
        Assert.All(traces, t => Assert.True(t.bIsPressed && t.Halo.activeSelf && t.Ani.enabled));

        // Once ResetHits clears the slashes, the egg lets go and each trace resets after its wait.
        Frames(12.3f);
        Assert.All(traces, t => Assert.False(t.bIsPressed || t.Halo.activeSelf || t.Ani.enabled));
        Assert.Equal(new Vector3(3, 8, 0).ToString(), traces[3].transform.localPosition.ToString());
    }
}

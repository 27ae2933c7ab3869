/*
 * Tests drive the play scene's HUD through simulated clicks, key presses and typed text, then
 * check script fields, Time.timeScale, PlayerPrefs and the loaded level. HudTests works on the
 * scene and handles its PlayTest base provides, while SavedSoundTests starts from GameTest's empty
 * scene so it can seed PlayerPrefs before building the play scene. FinishGame chains the end of a
 * game: set the score, take lethal damage, type a name, continue, then press a final button. Mutes
 * reads every public field of SoundManager as an AudioSource, so a public field of any other type
 * would make the cast throw.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;
using static Scenery;

public class HudTests : PlayTest
{
    [Fact]
    public void J12_Pausing_stops_time_and_the_pause_menu_resumes_mutes_and_quits()
    {
        var pause = Pause;
        // Pausing is expected to freeze time, stop the first track, disable the player control and
        // swap the pause icon for the continue icon.
        Click(pause.PauseIcon);
        Assert.True(pause.bIsPaused);
        Assert.Equal(0, Time.timeScale);
        Assert.False(pause.Track1.isPlaying);
        Assert.True(pause.ContinueIcon.activeSelf);
        Assert.False(pause.PauseIcon.activeSelf);
        Assert.False(pause.PC.enabled);
        Assert.True(pause.Quit_Icon.activeSelf);

        // The music mute script sits on the Pause Manager object; each click flips it and writes 1
        // or 0 under "Song Muted".
        var mute = Get<Mute_Button>("Pause Manager");
        Click(pause.Mute_Icon);
        Assert.True(pause.Track1.mute && pause.Track2.mute && mute.Cross.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("Song Muted"));
        Click(pause.Mute_Icon);
        Assert.False(pause.Track1.mute || mute.Cross.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("Song Muted"));
        Click(pause.Soundfx_Icon);
        // The effects toggle mutes every source in the SoundManager at once, and the second click
        // unmutes them all.
        Assert.All(Mutes(Sounds), Assert.True);
        Assert.Equal(1, PlayerPrefs.GetInt("Fx Muted"));
        Click(pause.Soundfx_Icon);
        Assert.All(Mutes(Sounds), Assert.False);

        Click(pause.ContinueIcon);
        Assert.Equal(1, Time.timeScale);
        Assert.True(pause.Track1.isPlaying);
        Assert.True(pause.PC.enabled);
        // Escape toggles pause just as the icons do: the first press stops time and the second
        // restores it.
        Press(KeyCode.Escape);
        Assert.Equal(0, Time.timeScale);
        Press(KeyCode.Escape);
        Assert.Equal(1, Time.timeScale);

        Click(pause.PauseIcon);
        // Quitting while paused must put timeScale back to 1 as well as load level 1.
        Click(pause.Quit_Icon);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, Application.loadedLevel);
    }

    /// <summary>The mute of every effect source the SoundManager holds.</summary>
    internal static bool[] Mutes(SoundManager sounds) => typeof(SoundManager).GetFields().Select(f => ((AudioSource)f.GetValue(sounds)).mute).ToArray();

    static void FinishGame(int score, string name, string button)
    {
        Score.Score = score;
        // The J13 test shows this damage is enough to bring up the name screen, and the 0.1 s of
        // frames lets that screen appear before the name is typed.
        Health.MinusHealth(750);
        Frames(0.1f);
        Host.Type(name);
        // One frame lets the name field take in the typed text before Continue is clicked.
        Host.Frame();
        Click(GameObject.Find("Continue Button"));
        Click(GameObject.Find(button));
    }

    [Fact]
    public void J13_A_named_player_sees_the_game_over_screen_and_saves_the_score()
    {
        Score.Score = 450;
        Combo.HightestCombo = 7;
        Health.MinusHealth(750);
        Frames(0.1f);
        Assert.True(Over.EnterNScreen.activeSelf);
        var form = Get<Continue>("Name Form");
        Host.Type("A");
        Host.Frame();
        Click(GameObject.Find("Continue Button"));
        // A one-letter name is refused: the error shows and the game-over screen stays hidden.
        Assert.True(form.Error.activeSelf);
        Assert.False(form.GameOScreen.activeSelf);
        // The backspace deletes the earlier "A"; the long name is then cut to its first ten
        // characters, "Alexandrin".
        Host.Type("\bAlexandrina the Great");
        Host.Frame();
        Assert.Equal("Alexandrin", Get<PlayerName>("Enter Name Screen").PName);
        Click(GameObject.Find("Continue Button"));
        Assert.False(form.NameScreen.activeSelf);
        Assert.Equal("Alexandrin", form.PlayerNameText.text);
        var screen = form.GameOScreen.GetComponent<GameOverScreen>();
        Assert.Equal("Score: 450", screen.PointsText.text);
        Assert.Equal("Highest Combo: 7", screen.ComboText.text);
        // 450 is at least 400 and below 800, so it falls in the band shown by Rankings[2].
        Assert.True(screen.Rankings[2].activeSelf);
        Assert.Equal("The Manual might help...", screen.QuoteText.text);

        Click(GameObject.Find("Quit Button"));
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal("Alexandrin", PlayerPrefs.GetString("Player Name"));
        Assert.Equal(450, PlayerPrefs.GetInt("Player Score"));
        Assert.Equal(7, PlayerPrefs.GetInt("Highest Combo"));
    }

    [Fact]
    public void J13_The_game_over_screen_ranks_the_score_by_band()
    {
        // Both screens are turned on directly, skipping name entry, so each frame below re-rates
        // whatever score is set.
        Over.EnterNScreen.SetActive(true);
        var screen = Get<Continue>("Name Form").GameOScreen;
        screen.SetActive(true);
        var ranks = screen.GetComponent<GameOverScreen>();
        // The scores sit on the band edges: 199 is the last of rank 0 and 200 the first of rank 1,
        // and likewise 2014 is still rank 5 while 2015 is rank 6.
        foreach (var (score, rank, quote) in new[] { (199, 0, "We all have to start from somewhere!"), (200, 1, "You're getting there!"),
            (400, 2, "The Manual might help..."), (800, 3, "Not Bad..."), (1300, 4, "Amazing!"), (2014, 5, "Wow Just...Wow!"), (2015, 6, "Perfect!") })
        {
            Score.Score = score;
            Host.Frame();
            Assert.True(ranks.Rankings[rank].activeSelf);
            Assert.Equal(quote, ranks.QuoteText.text);
        }
    }

    [Fact]
    public void J13_A_saved_record_is_replaced_only_by_a_higher_score()
    {
        PlayerPrefs.SetString("Player Name", "Old");
        PlayerPrefs.SetInt("Player Score", 300);
        // A tie with the saved 300 keeps "Old" as the record, and Restart loads level 3.
        FinishGame(300, "Tie", "Restart Button");
        Assert.Equal(3, Application.loadedLevel);
        Assert.Equal("Old", PlayerPrefs.GetString("Player Name"));

        PlayScene.Build();
        foreach (var spawner in Difficulty.UpwardSpawnM) spawner.enabled = false;
        // 301 beats the saved 300, so the New Score banner is expected within 0.6 s.
        Score.Score = 301;
        Frames(0.6f);
        Assert.True(Get<NewScore>("New Score").newscoretext.activeSelf);
        FinishGame(301, "Better", "Quit Button");
        Assert.Equal("Better", PlayerPrefs.GetString("Player Name"));
        Assert.Equal(301, PlayerPrefs.GetInt("Player Score"));
    }
}

/// <summary>
/// Built on GameTest rather than PlayTest, so the mute prefs already exist when PlayScene.Build
/// runs.
/// </summary>
public class SavedSoundTests : GameTest
{
    [Fact]
    public void J14_Saved_mute_settings_apply_when_the_play_scene_loads()
    {
        PlayerPrefs.SetInt("Fx Muted", 1);
        PlayerPrefs.SetInt("Song Muted", 1);
        PlayScene.Build();
        Host.Frame();
        var sounds = Get<SoundManager>("Sound Manager");
        Assert.All(HudTests.Mutes(sounds), Assert.True);
        var music = Get<Mute_Button>("Pause Manager");
        Assert.True(music.Track1.mute && music.Track2.mute && music.Cross.activeSelf);
        var effects = Get<MuteFx>("Pause Manager");
        Assert.True(effects.bIsMuted && effects.Cross.activeSelf);

        // The second build expects effects unmuted and no cross, which relies on Host.Reset also
        // clearing the saved mute prefs.
        Host.Reset();
        PlayScene.Build();
        Host.Frame();
        Assert.False(Get<SoundManager>("Sound Manager").Clicker.mute);
        Assert.False(Get<MuteFx>("Pause Manager").Cross.activeSelf);
    }
}

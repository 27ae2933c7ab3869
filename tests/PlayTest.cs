using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;
using static Scenery;

/// <summary>Tests in the play scene, built as the example builds it, with the spawners of the first stage held back.</summary>
public abstract class PlayTest : GameTest
{
    protected PlayTest()
    {
        PlayScene.Build();
        foreach (var spawner in Difficulty.UpwardSpawnM) spawner.enabled = false;
        Host.Frame();
    }

    protected static ScoreManager Score => Get<ScoreManager>("Score Manager");
    protected static ComboManager Combo => Get<ComboManager>("Game Manager");
    protected static LevelManager Level => Get<LevelManager>("Game Manager");
    protected static DifficultyManager Difficulty => Get<DifficultyManager>("Difficulty Manager");
    protected static SoundManager Sounds => Get<SoundManager>("Sound Manager");
    protected static Pause Pause => Get<Pause>("Pause Manager");
    protected static GameOver Over => Get<GameOver>("Game Over");
    protected static HealthBar Health => Over.HealthBar.GetComponent<HealthBar>();
    protected static float Bar => Over.HealthBar.transform.localScale.x;

    protected static GameObject Spawn(string prefab, float x = 0, float y = 0, float z = 0) =>
        (GameObject)Object.Instantiate(PlayScene.Prefabs[prefab], new Vector3(x, y, z), Quaternion.identity);

    protected static T Field<T>(object script, string name) => (T)script.GetType().GetField(name).GetValue(script);

    /// <summary>Holds the buttons over a target, ten pixels right of its centre, following it, then lets go.</summary>
    protected static void Hold(GameObject target, float seconds, params int[] buttons)
    {
        buttons = buttons.Length == 0 ? new[] { 0 } : buttons;
        for (float t = 0; t < seconds && target; t += Host.FrameTime)
        {
            Host.Mouse(Pixel(target) + new Vector3(10, 0, 0), buttons);
            Host.Frame();
        }
        Host.Mouse(Input.mousePosition);
        Host.Frame();
    }

    /// <summary>Changes stage, as a cleared group does, until the stand-still stage comes up.</summary>
    protected static void EnterStandStill()
    {
        while (!Level.bStillStage)
        {
            Level.ChangeStage();
            Host.Frame();
        }
    }
}

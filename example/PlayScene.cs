/*
 * Builds the play scene as a graph of objects, then wires the scripts together. Build runs in a
 * fixed order: first the sound and camera objects, then the effect prefabs, then the block,
 * slasher, spinner and group prefabs, each registered in Prefabs by name. After those come the
 * HUD, managers, player, stages, pause and game-over screens and the boundaries, and last the
 * cross-links of GameOver, Pause and DifficultyManager. The order matters because Effects, Points
 * and the stand-still setup read Prefabs, and Get and GameObject.Find only see objects already
 * made. Link writes public fields by reflection, so every field name it is given must exist on the
 * script's type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.StandIn;
using static Scenery;

/// <summary>
/// The play scene (scene 3), built as its scene file would hold it: the managers the scripts look up
/// by name and tag, the HUD under the camera, the stages with their spawners, and the block prefabs.
/// Art is left out: sprites, materials and sounds are blank placeholders.
/// </summary>
public static class PlayScene
{
    /// <summary>
    /// Filled only through Prefab and keyed by the object's name at registration. A second prefab
    /// with the same name replaces the first, and looking up a name not yet registered throws
    /// KeyNotFoundException.
    /// </summary>
    public static readonly Dictionary<string, GameObject> Prefabs = new Dictionary<string, GameObject>();

    /// <summary>Sets a script's fields by name, as the editor's inspector does.</summary>
    public static void Link(object script, params (string field, object value)[] fields)
    {
        // Type.GetField with only a name finds public fields. A name that is missing or not public
        // yields null, and SetValue then throws NullReferenceException; a value of the wrong type
        // throws ArgumentException. Pairs apply left to right, so a later pair for the same field
        // wins.
        foreach (var (field, value) in fields) script.GetType().GetField(field).SetValue(script, value);
    }

    /// <summary>
    /// Registers what Host.Prefab returns for go under go's current name and hands that object
    /// back, so a call can be chained, as the Glider's is.
    /// </summary>
    static GameObject Prefab(GameObject go) => Prefabs[go.name] = Host.Prefab(go);

    /// <summary>
    /// Halo, Shockwave and MashHalo are built with grows true and get a BlockHalo with ScaleFactor
    /// 0.05; Point and Exp get a DestorySelf with t 0.5 instead.
    /// </summary>
    static GameObject Effect(string name, bool grows)
    {
        var go = Obj(name);
        if (grows) Add<BlockHalo>(go, h => h.ScaleFactor = 0.05f);
        else Add<DestorySelf>(go, d => d.t = 0.5f);
        return Prefab(go);
    }

    /// <summary>
    /// Width feeds the box collider, and the height stays at Solid's default of 1. The block is not
    /// registered here: the caller adds its script first and then calls Prefab, so the stored
    /// prefab carries that script.
    /// </summary>
    static GameObject Block(string name, string tag, float width = 1)
    {
        var go = Solid(name, null, Vector3.zero, tag, width);
        Add<Rigidbody>(go);
        return go;
    }

    /// <summary>
    /// Children are named by appending 1 to count, for example Crack1 to Crack3, each at local z −1
    /// and inactive unless active is true.
    /// </summary>
    static GameObject[] Parts(GameObject parent, string name, int count, bool active = false) =>
        Enumerable.Range(1, count).Select(i => Obj(name + i, parent, new Vector3(0, 0, -1), active: active)).ToArray();

    /// <summary>
    /// Builds a new array on every read, looking up Prefabs at that moment, so it can only be read
    /// after Halo, Shockwave and Point are registered. Take(2) on it gives Halo and Shockwave.
    /// </summary>
    static (string, object)[] Effects => new (string, object)[]
    {
        ("Halo", Prefabs["Halo"]), ("Shockwave", Prefabs["Shockwave"]), ("Point", Prefabs["Point"]),
    };

    /// <summary>
    /// T needs public fields P1 to Pn and Hit1 to Hitn, where n is points, plus Halo, Shockwave and
    /// Point. The collider is points × 1.2 wide so it covers the row of points.
    /// </summary>
    static GameObject Slasher<T>(string name, string tag, int points) where T : MonoBehaviour, new()
    {
        var go = Block(name, tag, points * 1.2f);
        var script = Add<T>(go);
        for (int i = 1; i <= points; i++)
        {
            // The float division centres the row on the block: points 3 gives x −1.2, 0 and 1.2,
            // and points 2 gives −0.6 and 0.6.
            var position = new Vector3((i - (points + 1) / 2f) * 1.2f, 0, -1);
            // Each point is its own 0.8 × 0.8 solid with the block's tag. Its Hit marker sits at
            // the same spot but starts inactive.
            Link(script, ("P" + i, Solid("P" + i, go, position, tag, 0.8f, 0.8f)), ("Hit" + i, Obj("Hit" + i, go, position, active: false)));
        }
        Link(script, Effects);
        return Prefab(go);
    }

    /// <summary>
    /// The script type is found by its name, Group_N, in the same assembly as Group_1 and added
    /// through a generic AddComponent made by reflection. A class must therefore exist for each
    /// number Build asks for, 1 to 14.
    /// </summary>
    static GameObject Group(int number)
    {
        var type = typeof(Group_1).Assembly.GetType("Group_" + number);
        var go = Obj("Group_" + number);
        var script = typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(go, null);
        int i = 0;
        // Rows of six hang 3 below the origin, so every group is on screen where SS_SpawnPoint puts it (Group_1 at y 12).
        foreach (var field in type.GetFields().Where(f => Regex.IsMatch(f.Name, @"^B\d+$")))
        {
            // Slot i goes to column i % 6 and row i / 6: slot 7 lands at x 1.2 − 3 = −1.8, y −1.2
            // − 3 = −4.2. Slots follow the order GetFields returns, which .NET does not promise to
            // be declaration order.
            field.SetValue(script, Solid(field.Name, go, new Vector3(i % 6 * 1.2f - 3, -(i / 6) * 1.2f - 3, 0), "Clicker"));
            i++;
        }
        return Prefab(go);
    }

    /// <summary>
    /// Spreads count points evenly from x −9 to 9 at y 11 within the stage. With count 8 the step
    /// is 18 / 7 ≈ 2.57, so point 0 is at −9 and point 7 at 9; a count of 1 divides by zero and
    /// gives x NaN. Every pool name must already be in Prefabs.
    /// </summary>
    static SpawnPoint[] Points(GameObject stage, string name, int count, params string[] pool) =>
        Enumerable.Range(0, count).Select(i => Add<SpawnPoint>(Obj(name + " Point " + i, stage, new Vector3(-9 + i * 18f / (count - 1), 11, 0)), p =>
        {
            p.blocks = pool.Select(b => Prefabs[b]).ToArray();
            p.waitTime = 1.5f;
            p.Blockdrag = 1.5f;
        })).ToArray();

    /// <summary>
    /// Spawner i is enabled only when i &lt; enabled, so of the Upward stage's four spawners, 0 and
    /// 1 are on and 2 and 3 are off. Every spawner of a stage shares that stage's full spawn-point
    /// list.
    /// </summary>
    static SpawnManager[] Managers(GameObject stage, string name, int count, int enabled, SpawnPoint[] points) =>
        Enumerable.Range(0, count).Select(i => Add<SpawnManager>(Obj(name + " Spawner " + i, stage), m =>
        {
            m.spawnpoints = points.Select(p => p.gameObject).ToArray();
            m.waitTime = 3;
            m.enabled = i < enabled;
        })).ToArray();

    /// <summary>Builds scene 3 into the empty scene.</summary>
    public static void Build()
    {
        var sound = Add<SoundManager>(Obj("Sound Manager", tag: "Sound"));
        // Every public field of SoundManager gets its own new AudioSource on the Sound Manager
        // object, so each such field must be of a type that accepts an AudioSource.
        foreach (var f in typeof(SoundManager).GetFields()) f.SetValue(sound, Sound(sound.gameObject));
        var boombox = Obj("Boombox");
        // The two tracks are kept in locals because Mute_Button and Pause are linked to the same
        // sources later.
        AudioSource track1 = Sound(boombox), track2 = Sound(boombox);
        Add<Audio>(boombox, a => { a.Track1 = track1; a.Track2 = track2; });

        var cameraObject = Obj("Main Camera", position: new Vector3(0, 0, -10), tag: "MainCamera");
        Add<Camera>(cameraObject);
        var shake = Add<CameraShake>(cameraObject);

        // These must run before any slasher, masher or spinner is built, since those read the
        // effect prefabs.
        foreach (var name in new[] { "Halo", "Shockwave", "MashHalo" }) Effect(name, true);
        foreach (var name in new[] { "Point", "Exp" }) Effect(name, false);

        var clicker = Block("Clicker", "Clicker");
        Add<Clicker>(clicker);
        Prefab(clicker);
        var masher = Block("Masher", "Masher");
        // MashLimit 5 with three cracks, against the Mega Masher's 10 and seven; the shared
        // Effects are linked in a second step.
        Add<Masher>(masher, m => Link(m, ("MashLimit", 5), ("Cracks", Parts(masher, "Crack", 3)), ("Exp", Prefabs["Exp"]), ("MashHalo", Prefabs["MashHalo"])));
        Link(masher.GetComponent<Masher>(), Effects);
        Prefab(masher);
        // Slasher levels 1 to 4 carry 2 to 5 points, each with its own tag.
        Slasher<Slasher>("Slasher", "Slasher", 2);
        Slasher<SlasherLv2>("Slasher Lv2", "Slasher Lv2", 3);
        Slasher<SlasherLv3>("Slasher Lv3", "Slasher Lv3", 4);
        Slasher<SlasherLv4>("Slasher Lv4", "Slasher Lv4", 5);
        // The Glider reuses the two-point Slasher script and tag under its own name. Its
        // SpawnSettings, with drag 3, is added to the object Prefab returned and registered.
        Add<SpawnSettings>(Slasher<Slasher>("Glider", "Slasher", 2), s => s.drag = 3);
        var mini = Block("Mini Spinner", "Mini Spinner");
        Add<Mini_Spinner>(mini, s => Link(s, ("SpinTime", 1f), ("Exp", Prefabs["Exp"]), ("Halo", Prefabs["Halo"]), ("Point", Prefabs["Point"])));
        Prefab(mini);
        // The Spinner and Mega Masher are plain solids, 3 × 3 and 4 × 4, without the Rigidbody
        // that Block adds.
        var spinner = Solid("Spinner", null, Vector3.zero, "Spinner", 3, 3);
        Add<Spinner>(spinner, s => Link(s, ("SpinTime", 3f), ("Exp", Prefabs["Exp"]), ("Halo", Prefabs["Halo"]), ("Shockwave", Prefabs["Shockwave"])));
        Prefab(spinner);
        var mega = Solid("Mega Masher", null, Vector3.zero, "Mega Masher", 4, 4);
        // Only the Mega Masher is handed the camera's CameraShake.
        Add<Mega_Masher>(mega, m => Link(m, ("MashLimit", 10), ("Cracks", Parts(mega, "Crack", 7)), ("Exp", Prefabs["Exp"]),
            ("MashHalo", Prefabs["MashHalo"]), ("MasherShake", shake)));
        Link(mega.GetComponent<Mega_Masher>(), Effects);
        Prefab(mega);
        // All fourteen groups must exist before the stand-still point links Group1 to Group14.
        for (int i = 1; i <= 14; i++) Group(i);

        // The HUD rides on the camera, so it turns with the stage.
        var healthObject = Obj("Health Bar", cameraObject, new Vector3(9, -3.2f, 5.8f));
        // An x scale of 2.1 is full health; the example reports health as localScale.x / 2.1.
        healthObject.transform.localScale = new Vector3(2.1f, 0.7f, 1);
        var health = Add<HealthBar>(healthObject);
        // The Borders object made here is found again by name for GameOver and DifficultyManager,
        // so another object named Borders could be found in its place.
        Link(health, ("SpriteRender", Add<SpriteRenderer>(healthObject)), ("NormalHealthBar", new Sprite()), ("LowHealthBar", new Sprite()),
            ("Borders", Obj("Borders")), ("BordersLowHealth", Obj("Borders Low Health", active: false)));
        // The pause and continue icons share one spot. The continue icon is hidden further down,
        // so only one of them shows at a time.
        var pauseIcon = Solid("Pause Icon", cameraObject, new Vector3(16, 8.5f, 5), "Pause", 1.5f, 1.5f);
        var continueIcon = Solid("Continue Icon", cameraObject, new Vector3(16, 8.5f, 5), "Pause", 1.5f, 1.5f);
        var quitIcon = Solid("Quit Icon", cameraObject, new Vector3(16, 6, 5), "Quit", 1.5f, 1.5f);
        var muteIcon = Solid("Mute Icon", cameraObject, new Vector3(16, 4, 5), "Play", 1.5f, 1.5f);
        var fxIcon = Solid("Soundfx Icon", cameraObject, new Vector3(16, 2, 5), "Sound", 1.5f, 1.5f);
        // Points and Combo are made at the root so that Get<GUIText>("Points") and
        // Get<GUIText>("Combo") can find them right after.
        Text("Points");
        Text("Combo");
        var score = Add<ScoreManager>(Obj("Score Manager"), s => Link(s, ("Health", health), ("Points", Get<GUIText>("Points")), ("Combo", Get<GUIText>("Combo"))));

        var gameManager = Obj("Game Manager");
        Add<GameManager>(gameManager);
        var level = Add<LevelManager>(gameManager);
        // The heal icon starts inactive and is later handed to GameOver through combo.HealIcon.
        var combo = Add<ComboManager>(gameManager, c => c.HealIcon = Obj("Heal Icon", active: false));
        Add<Smiley>(gameManager, s => s.smiley = Obj("Smiley Face"));
        // Camera Manager is a child of Game Manager and is found again by name when GameOver is
        // linked.
        Add<CameraManager>(Obj("Camera Manager", gameManager), c => c.MainCam = cameraObject);
        Add<Arrows>(Obj("GUI Manager"), a => Link(a, ("RotateArrow", Obj("Rotate Arrow")), ("UpArrow", Obj("Up Arrow")), ("DownArrow", Obj("Down Arrow")),
            ("RightArrow", Obj("Right Arrow")), ("LeftArrow", Obj("Left Arrow"))));

        var trail = Obj("Trail Line");
        var trailLine = Add<TrailLine>(trail, t => { t.TRender = Add<TrailRenderer>(trail); t.TraceGlow = Obj("Trace Glow", active: false); });
        var player = Add<PlayerController>(Obj("Player"), p => Link(p, ("TLine", trailLine)));
        Link(player, Effects);

        var upward = Obj("Upward Stage");
        // Only the Upward stage starts active. The other four stages are made inactive, each
        // holding its own spawn points and spawners.
        var upP = Points(upward, "Upward", 8, "Clicker", "Slasher", "Masher", "Slasher Lv2", "Slasher Lv3");
        var upM = Managers(upward, "Upward", 4, 2, upP);
        var rightward = Obj("Rightward Stage", active: false);
        var rightP = Points(rightward, "Rightward", 6, "Clicker", "Glider", "Masher", "Slasher Lv2", "Slasher Lv4");
        var rightM = Managers(rightward, "Rightward", 2, 2, rightP);
        var leftward = Obj("Leftward Stage", active: false);
        var leftP = Points(leftward, "Leftward", 6, "Clicker", "Glider", "Masher", "Slasher Lv2", "Slasher Lv4");
        var leftM = Managers(leftward, "Leftward", 2, 2, leftP);
        var nightmare = Obj("Nightmare Stage", active: false);
        var nightP = Points(nightmare, "Nightmare", 8, "Clicker", "Slasher Lv3", "Slasher Lv4", "Mini Spinner", "Masher");
        // Nightmare has six spawners, two of them on, over eight points.
        var nightM = Managers(nightmare, "Nightmare", 6, 2, nightP);
        var still = Obj("Stand Still Stage", active: false);
        var standStill = Add<SS_SpawnPoint>(Obj("Stand Still Point", still, new Vector3(0, 3, 0)), s =>
        {
            s.Spinner = Prefabs["Spinner"];
            s.MegaMasher = Prefabs["Mega Masher"];
            for (int i = 1; i <= 14; i++) Link(s, ("Group" + i, Prefabs["Group_" + i]));
        });
        var freeze = Add<FreezeTime>(Obj("Freeze Time", tag: "FreezeTime"), f =>
        {
            f.TimeFreezeGUI = Obj("Time Freeze GUI");
            // FreezeTime gets the Upward, Rightward and Leftward spawners, not the Nightmare ones.
            f.SpawnManagers = upM.Concat(rightM).Concat(leftM).ToArray();
        });
        Link(level, ("FT", freeze), ("UpWardStage", upward), ("RightWardStage", rightward), ("LeftWardStage", leftward),
            ("StandStillStage", still), ("NightmareStage", nightmare), ("SS_SPoint", standStill));

        var pauseManager = Obj("Pause Manager");
        var pause = Add<Pause>(pauseManager);
        // ComboManager's Pause is set directly rather than through Link.
        combo.Pause = pause;
        var quit = Add<Quit_Button>(pauseManager);
        // The crosses are children of the mute and sound-effect icons, so they show and hide with
        // those icons.
        var mute = Add<Mute_Button>(pauseManager, m => Link(m, ("Track1", track1), ("Track2", track2), ("Cross", Obj("Song Cross", muteIcon))));
        var muteFx = Add<MuteFx>(pauseManager, m => m.Cross = Obj("Fx Cross", fxIcon));
        var pauseButton = Add<Pause_Button>(pauseIcon, b => b.P = pause);
        Add<Continue_Button>(continueIcon, b => Link(b, ("P", pause), ("quit", quit), ("mute", mute), ("soundfx", muteFx)));
        // After this, only the pause icon stays active among the HUD's icons.
        foreach (var icon in new[] { continueIcon, quitIcon, muteIcon, fxIcon }) icon.SetActive(false);

        var gameOver = Add<GameOver>(Obj("Game Over"));
        var difficulty = Add<DifficultyManager>(Obj("Difficulty Manager"));
        var background = Obj("Background");
        var color = Add<Background_Color>(background);
        var fog = Obj("Fog");
        var particles = Obj("Particles");
        Add<Background_Effect>(background, b => Link(b, ("BackgroundEffect", Enumerable.Range(0, 4).Select(i => new Material()).ToArray()),
            ("BG", Add<ParticleEmitter>(particles)), ("DM", difficulty), ("Fog", Add<ParticleRenderer>(fog))));
        // Two warnings, each with its own GUIText on the same object, created disabled.
        // DifficultyManager reads those texts back through GetComponent.
        var warnings = new[] { 1, 2 }.Select(i => Add<WarningGui>(Obj("Warning " + i), w => Link(w, ("GOver", gameOver), ("Hbar", health),
            ("ThisText", Add<GUIText>(w.gameObject, t => t.enabled = false))))).ToArray();
        // Linked here because GameOver is created only just above.
        Link(health, ("GOver", gameOver));

        // The name and game-over screens wait behind the play HUD.
        var nameScreen = Obj("Enter Name Screen", active: false);
        var overScreen = Obj("Game Over Screen", active: false);
        // The name text lives under the game-over screen and is shared by Continue and both score
        // savers.
        var nameText = Text("Player Name Text", overScreen);
        Add<PlayerName>(nameScreen);
        Solid("Continue Button", nameScreen, new Vector3(0, -2, -5), "Finish", 3, 1);
        Add<Continue>(Obj("Name Form", nameScreen), c => Link(c, ("NameScreen", nameScreen), ("GameOScreen", overScreen),
            ("PlayerNameText", nameText), ("Error", Obj("Error", nameScreen, active: false))));
        // Parts appends the number after the space, giving Rank 1 to Rank 7.
        Add<GameOverScreen>(overScreen, s => Link(s, ("SM", score), ("CM", combo), ("DM", difficulty),
            ("Rankings", Parts(overScreen, "Rank ", 7)), ("PointsText", Text("Score Text", overScreen)),
            ("ComboText", Text("Highest Combo Text", overScreen)), ("QuoteText", Text("Quote Text", overScreen))));
        Add<Savescore1>(overScreen, s => Link(s, ("SM", score), ("CM", combo), ("PlayerNameText", nameText)));
        Add<Savescore2>(overScreen, s => Link(s, ("SM", score), ("CM", combo), ("PlayerNameText", nameText)));
        Add<Quit>(Solid("Quit Button", overScreen, new Vector3(-4, -6, -5), "Quit", 3, 1));
        Add<Restart>(Solid("Restart Button", overScreen, new Vector3(4, -6, -5), "Play", 3, 1));
        Add<NewScore>(Obj("New Score"), n => Link(n, ("SM", score), ("DM", difficulty), ("newscoretext", Obj("New Score Text", active: false))));

        // The bottom line, a second line under it, the side walls and the roof, well outside the spawn points.
        var places = new[] { new Vector3(0, -11, 0), new Vector3(0, -13, 0), new Vector3(-25, 0, 0), new Vector3(25, 0, 0), new Vector3(0, 25, 0) };
        // Indexes 2 and 3 are the side walls, 1 wide and 48 tall; the others are 48 wide and 1
        // tall. All five are triggers, lettered A to E by index, so A is the bottom line at y −11
        // and E the roof at y 25.
        var boundaries = Enumerable.Range(0, 5).Select(i =>
        {
            var edge = Solid("Boundaries " + "ABCDE"[i], null, places[i], null, i == 2 || i == 3 ? 1 : 48, i == 2 || i == 3 ? 48 : 1, true);
            // Deepens the collider along z from Solid's 1 to 4.
            edge.GetComponent<Collider>().size.z = 4;
            Add<Boundaries>(edge, b => Link(b, ("Health", health), ("CShake", shake), ("PB", pauseButton)));
            // Boundaries get only Halo and Shockwave of the shared effects.
            Link(edge.GetComponent<Boundaries>(), Effects.Take(2).ToArray());
            return edge;
        }).ToArray();
        // The catcher is an 80-wide trigger at y −16, below both bottom lines; its Halo and
        // MasherHalo fields both get the Halo prefab.
        Add<Destroy_Collision>(Solid("Catcher", null, new Vector3(0, -16, 0), null, 80, 1, true), d => Link(d, ("Halo", Prefabs["Halo"]), ("MasherHalo", Prefabs["Halo"])));

        // Borders 2 is first made in this call, and DifficultyManager's link below finds it by
        // name, so this link must come first.
        Link(gameOver, ("Pause", pause), ("PauseIcon", pauseIcon), ("ContinueIcon", continueIcon), ("StandLevelSP", standStill),
            ("heal", combo.HealIcon), ("Score", Get<GUIText>("Points")), ("Combo", Get<GUIText>("Combo")), ("Borders", GameObject.Find("Borders")),
            ("Borders2", Obj("Borders 2")), ("HealthBar", healthObject), ("EnterNScreen", nameScreen), ("PC", player),
            ("BoundariesA", boundaries[0]), ("BoundariesB", boundaries[1]), ("BoundariesC", boundaries[2]), ("BoundariesD", boundaries[3]),
            ("BoundariesE", boundaries[4]), ("Fog", fog), ("LM", level), ("DM", difficulty), ("CM", GameObject.Find("Camera Manager").GetComponent<CameraManager>()),
            ("BColor", color));
        Link(pause, ("Mute_Icon", muteIcon), ("Soundfx_Icon", fxIcon), ("Quit_Icon", quitIcon), ("PauseIcon", pauseIcon), ("Dmanager", difficulty),
            ("LM", level), ("ContinueIcon", continueIcon), ("PC", player), ("TLine", trail), ("Track1", track1), ("Track2", track2));
        // DifficultyManager receives every stage's spawners and spawn points, the warnings and the
        // shared HUD objects, so it is linked last, after all of them exist.
        Link(difficulty, ("LM", level), ("SM", score), ("B_Color", color), ("UpwardSpawnM", upM), ("RightwardSpawnM", rightM),
            ("LeftwardSpawnM", leftM), ("NightmareSpawnM", nightM), ("UpwardSpawnP", upP), ("RightwardSpawnP", rightP), ("LeftwardSpawnP", leftP),
            ("NightmareSpawnP", nightP), ("TraceLine", trail), ("Particles", particles), ("Backlights", Obj("Backlights")),
            ("PreNightmareBox", Obj("Pre Nightmare Box", active: false)), ("Glitch", Obj("Glitch", active: false)), ("PauseIcon", pauseIcon),
            ("Pause", pause), ("Dust", Obj("Dust")), ("Score", Get<GUIText>("Points")), ("Combo", Get<GUIText>("Combo")),
            ("Borders", GameObject.Find("Borders")), ("Borders2", GameObject.Find("Borders 2")), ("HealthBar", healthObject),
            ("WarningText1", warnings[0].GetComponent<GUIText>()), ("WarningText2", warnings[1].GetComponent<GUIText>()),
            ("Warning1", warnings[0]), ("Warning2", warnings[1]), ("Track1", track1), ("Track2", track2));
    }
}

// Stand-in for the Unity engine, not Unity: the host part, which plays the engine's own role for the example and the tests.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine.StandIn
{
    public static class Host
    {
        public const float FrameTime = 1 / 60f;

        /// <summary>Runs one frame: Start, physics and triggers, Update, coroutines, OnGUI, destroys, a pending load.</summary>
        public static void Frame(float seconds = FrameTime) => Engine.Frame(seconds);

        public static void Frames(float seconds)
        {
            for (float t = 0; t < seconds - 1e-4f; t += FrameTime) Frame();
        }

        /// <summary>The input of the next frames: mouse pixel and buttons held, keys held, text typed.</summary>
        public static void Mouse(Vector3 pixel, params int[] buttonsHeld)
        {
            Input.nextMouse = pixel;
            Input.nextButtons = new HashSet<int>(buttonsHeld);
        }

        public static void Keys(params KeyCode[] held) => Input.nextKeys = new HashSet<KeyCode>(held);

        public static void Type(string text) => Input.nextTyped = text;

        /// <summary>The pixel where Camera.main shows a world point.</summary>
        public static Vector3 PixelOf(Vector3 world) => Camera.main.WorldToScreenPoint(world);

        /// <summary>Keeps an object out of the scene, for Instantiate to copy into it.</summary>
        public static GameObject Prefab(GameObject go)
        {
            go.prefab = true;
            Engine.objects.Remove(go);
            foreach (var m in go.components.OfType<MonoBehaviour>()) Engine.behaviours.Remove(m);
            foreach (var child in go.transform.children) Prefab(child.gameObject);
            return go;
        }

        /// <summary>What scripts threw, as Unity's console would show it.</summary>
        public static IReadOnlyList<Exception> Errors => Engine.errors;

        /// <summary>Empties the scene, the input, the saved settings and the clock, for a test to start clean.</summary>
        public static void Reset()
        {
            Engine.Empty();
            Engine.errors.Clear();
            Input.nextMouse = Input.mouse = Input.lastMouse = Vector3.zero;
            Input.nextButtons = new HashSet<int>();
            Input.nextKeys = new HashSet<KeyCode>();
            Input.buttons.Clear();
            Input.lastButtons.Clear();
            Input.keys.Clear();
            Input.lastKeys.Clear();
            Input.nextTyped = "";
            Time.timeScale = 1;
            Time.time = 0;
            Application.loadedLevel = 0;
            Screen.lockCursor = false;
            File.Delete(PlayerPrefs.file);
        }
    }
}

// Stand-in for the Unity engine, not Unity: input, time, screen, camera and scene loading.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Input
    {
        internal static Vector3 mouse, nextMouse, lastMouse;
        internal static HashSet<int> buttons = new HashSet<int>(), nextButtons = new HashSet<int>(), lastButtons = new HashSet<int>();
        internal static HashSet<KeyCode> keys = new HashSet<KeyCode>(), nextKeys = new HashSet<KeyCode>(), lastKeys = new HashSet<KeyCode>();
        internal static string typed = "", nextTyped = "";

        internal static void BeginFrame()
        {
            mouse = nextMouse;
            buttons = new HashSet<int>(nextButtons);
            keys = new HashSet<KeyCode>(nextKeys);
            typed = nextTyped;
            nextTyped = "";
        }

        internal static void EndFrame()
        {
            lastMouse = mouse;
            lastButtons = buttons;
            lastKeys = keys;
            typed = "";
        }

        public static Vector3 mousePosition => mouse;
        public static bool GetMouseButton(int button) => buttons.Contains(button);
        public static bool GetMouseButtonDown(int button) => buttons.Contains(button) && !lastButtons.Contains(button);
        public static bool GetMouseButtonUp(int button) => !buttons.Contains(button) && lastButtons.Contains(button);
        /// <summary>
        /// Only "Fire1", as the left mouse button, is known here; any other name gives false, where
        /// Unity throws for a button not set up in its input manager.
        /// </summary>
        public static bool GetButtonDown(string buttonName) => buttonName == "Fire1" && GetMouseButtonDown(0);
        public static bool GetKey(KeyCode key) => keys.Contains(key);
        public static bool GetKeyDown(KeyCode key) => keys.Contains(key) && !lastKeys.Contains(key);

        public static float GetAxis(string axisName) =>
            axisName == "Mouse X" ? mouse.x - lastMouse.x : axisName == "Mouse Y" ? mouse.y - lastMouse.y : 0;
    }

    public static class Time
    {
        internal static float time;
        public static float timeScale = 1;
        public static float deltaTime { get; private set; }

        internal static void Advance(float seconds)
        {
            deltaTime = seconds * timeScale;
            time += deltaTime;
        }
    }

    public static class Screen
    {
        /// <summary>
        /// The screen is a fixed 1280 by 720 here, where Unity reports the real window size.
        /// </summary>
        public const int width = 1280, height = 720;
        public static bool lockCursor;
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        // The scene is emptied at the end of the frame, for the host to build the next one.
        public static void LoadLevel(int index) => Engine.levelToLoad = index;

        public static bool isLoadingLevel => Engine.levelToLoad != null;
    }

    public class Camera : Behaviour
    {
        // An orthographic view 20 units high, looking along the camera's z axis.
        const float HalfHeight = 10;

        public Color backgroundColor;

        public static Camera main =>
            Engine.objects.Where(o => o.Alive && o.tag == "MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

        public Ray ScreenPointToRay(Vector3 position)
        {
            var offset = new Vector3(position.x - Screen.width / 2f, position.y - Screen.height / 2f) * (2 * HalfHeight / Screen.height);
            return new Ray(transform.position + transform.rotation * offset, transform.rotation * Vector3.forward);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            var ray = ScreenPointToRay(position);
            return ray.origin + ray.direction * position.z;
        }

        public Vector3 WorldToScreenPoint(Vector3 world)
        {
            var local = transform.rotation.Inverse() * (world - transform.position) * (Screen.height / (2 * HalfHeight));
            return new Vector3(local.x + Screen.width / 2f, local.y + Screen.height / 2f);
        }
    }
}

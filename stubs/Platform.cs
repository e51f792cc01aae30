// Stand-in for Unity's device side (UnityEngine.Input, Screen, Application, Camera): a 1080x1920 portrait
// screen whose pointer and keys the host sets each frame; nothing is drawn.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode
    {
        Escape = 27
    }

    public static class Input
    {
        private static Vector2 s_NextPosition;
        private static bool s_NextPressed;
        private static bool s_Pressed;
        private static bool s_WasPressed;
        private static readonly HashSet<KeyCode> s_NextKeys = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> s_KeysDown = new HashSet<KeyCode>();

        public static Vector3 mousePosition { get; private set; }

        // Host side: the pointer (a finger, as Unity maps touches to the mouse) as it stands from the next frame on.
        public static void SetPointer(Vector2 position, bool pressed)
        {
            s_NextPosition = position;
            s_NextPressed = pressed;
        }

        // Host side: a key pressed during the next frame.
        public static void PressKey(KeyCode key)
        {
            s_NextKeys.Add(key);
        }

        internal static void BeginFrame()
        {
            s_WasPressed = s_Pressed;
            s_Pressed = s_NextPressed;
            mousePosition = s_NextPosition;
            s_KeysDown.Clear();
            s_KeysDown.UnionWith(s_NextKeys);
            s_NextKeys.Clear();
        }

        internal static void Reset()
        {
            s_NextPosition = Vector2.zero;
            s_NextPressed = s_Pressed = s_WasPressed = false;
            mousePosition = Vector3.zero;
            s_NextKeys.Clear();
            s_KeysDown.Clear();
        }

        public static bool GetMouseButton(int button)
        {
            return button == 0 && s_Pressed;
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && s_Pressed && !s_WasPressed;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && !s_Pressed && s_WasPressed;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return s_KeysDown.Contains(key);
        }
    }

    public static class Screen
    {
        public static int width
        {
            get { return 1080; }
        }

        public static int height
        {
            get { return 1920; }
        }

        public static int sleepTimeout { get; set; }
    }

    public static class Application
    {
        public static string version
        {
            get { return "1.0.0"; }
        }

        public static int targetFrameRate { get; set; } = -1;

        // Ends the host's loop.
        public static void Quit()
        {
            EngineLoop.quitRequested = true;
        }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;

        // The first enabled camera tagged MainCamera on an active object.
        public static Camera main
        {
            get { return FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled && c.CompareTag("MainCamera")); }
        }

        // A plain perspective projection onto the screen, the camera looking along its forward axis.
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float halfHeight = (float)System.Math.Tan(fieldOfView * 0.5f * System.Math.PI / 180.0) * v.z;
            float aspect = (float)Screen.width / Screen.height;
            if (halfHeight == 0)
            {
                return new Vector3(Screen.width * 0.5f, Screen.height * 0.5f, v.z);
            }
            float x = (v.x / (halfHeight * aspect) + 1f) * 0.5f * Screen.width;
            float y = (v.y / halfHeight + 1f) * 0.5f * Screen.height;
            return new Vector3(x, y, v.z);
        }
    }
}

namespace UnityEngine
{
    // A sound asset; only ever held, never played, by the scripts.
    public class AudioClip : Object
    {
    }
}

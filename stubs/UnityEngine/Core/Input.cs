// Stand-in for Unity's UnityEngine.Input (with KeyCode, Touch and TouchPhase): there is no device; the host or a test
// sets the state through the stand-in setters (SetKey, SetMouseButton, SetMousePosition, SetAxis). The "Down"/"Up"
// queries are true only in the frame after the state changed: the flags are cleared at the end of each frame. The
// virtual buttons are those of Unity's default input settings, each standing for its keys and mouse buttons. There
// is no touch screen.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        Escape = 27,
        Space = 32,
        W = 119,
        LeftControl = 306,
        LeftAlt = 308,
        Mouse0 = 323,
        Mouse1 = 324
    }

    public enum TouchPhase
    {
        Began = 0,
        Ended = 3,
        Canceled = 4
    }

    public struct Touch
    {
        public int fingerId { get; }
        public Vector2 position { get; }
        public TouchPhase phase { get; }
    }

    public static class Input
    {
        private static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> released = new HashSet<KeyCode>();
        private static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        private static readonly Dictionary<string, KeyCode[]> buttons = new Dictionary<string, KeyCode[]>
        {
            { "Cancel", new[] { KeyCode.Escape } },
            { "Fire1", new[] { KeyCode.LeftControl, KeyCode.Mouse0 } },
            { "Fire2", new[] { KeyCode.LeftAlt, KeyCode.Mouse1 } },
        };
        private static readonly Touch[] noTouches = new Touch[0];
        private static Vector3 currentMousePosition;

        // ---- stand-in setters (the host's and the tests' side) ----

        public static void SetKey(KeyCode key, bool down)
        {
            if (down && held.Add(key))
            {
                pressed.Add(key);
            }
            else if (!down && held.Remove(key))
            {
                released.Add(key);
            }
        }

        // Button 0 is the left one, 1 the right one, 2 the middle one (KeyCode.Mouse0..Mouse2).
        public static void SetMouseButton(int button, bool down)
        {
            SetKey(KeyCode.Mouse0 + button, down);
        }

        public static void SetMousePosition(Vector3 position)
        {
            currentMousePosition = position;
        }

        public static void SetAxis(string axisName, float value)
        {
            axes[axisName] = value;
        }

        // ---- Unity's queries ----

        public static bool GetKey(KeyCode key)
        {
            return held.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return pressed.Contains(key);
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return released.Contains(key);
        }

        public static bool GetMouseButton(int button)
        {
            return held.Contains(KeyCode.Mouse0 + button);
        }

        public static bool GetMouseButtonDown(int button)
        {
            return pressed.Contains(KeyCode.Mouse0 + button);
        }

        public static bool GetMouseButtonUp(int button)
        {
            return released.Contains(KeyCode.Mouse0 + button);
        }

        public static bool GetButton(string buttonName)
        {
            return AnyOf(buttonName, held);
        }

        public static bool GetButtonDown(string buttonName)
        {
            return AnyOf(buttonName, pressed);
        }

        public static bool GetButtonUp(string buttonName)
        {
            return AnyOf(buttonName, released);
        }

        private static bool AnyOf(string buttonName, HashSet<KeyCode> keys)
        {
            KeyCode[] bound;
            return buttons.TryGetValue(buttonName, out bound) && System.Array.Exists(bound, keys.Contains);
        }

        public static float GetAxis(string axisName)
        {
            float value;
            return axes.TryGetValue(axisName, out value) ? value : 0f;
        }

        public static float GetAxisRaw(string axisName)
        {
            float value = GetAxis(axisName);
            return value > 0f ? 1f : value < 0f ? -1f : 0f;
        }

        public static Vector3 mousePosition
        {
            get { return currentMousePosition; }
        }

        public static int touchCount
        {
            get { return 0; }
        }

        public static Touch[] touches
        {
            get { return noTouches; }
        }

        public static Touch GetTouch(int index)
        {
            return noTouches[index];
        }

        internal static void EndFrame()
        {
            pressed.Clear();
            released.Clear();
        }

        internal static void Reset()
        {
            held.Clear();
            EndFrame();
            axes.Clear();
            currentMousePosition = Vector3.zero;
        }
    }
}

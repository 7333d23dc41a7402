// Stand-in for Unity's immediate-mode GUI (UnityEngine.GUI, GUILayout, GUISkin, GUIStyle): nothing is drawn.
// GUI.skin is the skin set last (a plain default skin until then).
namespace UnityEngine
{
    public class GUIStyle
    {
    }

    public class GUISkin : ScriptableObject
    {
        public GUIStyle box { get; set; } = new GUIStyle();

        public GUIStyle[] customStyles { get; set; } = new GUIStyle[0];
    }

    public static class GUI
    {
        private static GUISkin current;

        public static GUISkin skin
        {
            get
            {
                if (current == null)
                {
                    current = ScriptableObject.CreateInstance<GUISkin>();
                }
                return current;
            }
            set { current = value; }
        }
    }

    public static class GUILayout
    {
        public static void BeginArea(Rect screenRect, GUIStyle style)
        {
        }

        public static void EndArea()
        {
        }

        public static void Label(string text)
        {
        }

        public static void Label(string text, GUIStyle style)
        {
        }
    }
}

// Stand-in for Unity's immediate-mode GUI (UnityEngine.GUI, GUILayout, GUILayoutOption, GUISkin, GUIStyle): nothing
// is drawn. GUI.skin is the skin set last (a plain default skin until then); GUILayout areas must be closed in the
// order they were opened.
namespace UnityEngine
{
    public class GUIStyle
    {
        public string name { get; set; } = "";
    }

    public sealed class GUILayoutOption
    {
    }

    public class GUISkin : ScriptableObject
    {
        public GUIStyle box { get; set; } = new GUIStyle { name = "box" };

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
        private static int openAreas;

        public static void BeginArea(Rect screenRect, GUIStyle style)
        {
            openAreas++;
        }

        public static void EndArea()
        {
            if (openAreas == 0)
            {
                Debug.LogError("GUILayout.EndArea was called without a matching BeginArea.");
                return;
            }
            openAreas--;
        }

        public static void Label(string text, params GUILayoutOption[] options)
        {
        }

        public static void Label(string text, GUIStyle style, params GUILayoutOption[] options)
        {
        }
    }
}

// Stand-in for Unity's lights, renderers and render settings (UnityEngine.Light, LightShadows, Renderer,
// MeshRenderer, MeshFilter, RenderSettings, FogMode): they keep the values they are given and draw nothing.
using UnityEngine.Rendering;

namespace UnityEngine
{
    public enum LightShadows
    {
        None = 0,
        Hard = 1
    }

    public enum FogMode
    {
        Linear = 1
    }

    public class Light : Behaviour
    {
        public Color color { get; set; } = Color.white;

        public float intensity { get; set; } = 1f;

        public LightShadows shadows { get; set; }
    }

    public class Renderer : Component
    {
        public Material sharedMaterial { get; set; }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class MeshFilter : Component
    {
        public Mesh sharedMesh { get; set; }
    }

    public static class RenderSettings
    {
        public static AmbientMode ambientMode { get; set; }

        public static Color ambientLight { get; set; } = new Color(0.212f, 0.227f, 0.259f, 1f);

        public static bool fog { get; set; }

        public static FogMode fogMode { get; set; }

        public static Color fogColor { get; set; } = new Color(0.5f, 0.5f, 0.5f, 1f);

        public static float fogStartDistance { get; set; }

        public static float fogEndDistance { get; set; }
    }
}

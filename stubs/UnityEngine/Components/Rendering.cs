// Stand-in for Unity's lights, renderers and render settings (UnityEngine.Light, LightShadows, Renderer,
// MeshRenderer, MeshFilter, RenderSettings, FogMode): they keep the values they are given and draw nothing.
// A renderer's bounds are the unit box carried by its transform; Renderer.material is the renderer's own copy of
// the shared material, made on first use as in Unity.
using UnityEngine.Rendering;

namespace UnityEngine
{
    public enum LightShadows
    {
        None = 0,
        Hard = 1,
        Soft = 2
    }

    public enum FogMode
    {
        Linear = 1,
        Exponential = 2,
        ExponentialSquared = 3
    }

    public class Light : Behaviour
    {
        public Color color { get; set; } = Color.white;

        public float intensity { get; set; } = 1f;

        public LightShadows shadows { get; set; } = LightShadows.None;
    }

    public class Renderer : Component
    {
        private Material instanceMaterial;

        public bool enabled { get; set; } = true;

        public Material sharedMaterial { get; set; }

        public Material material
        {
            get
            {
                if (instanceMaterial == null && sharedMaterial != null)
                {
                    instanceMaterial = Object.Instantiate(sharedMaterial);
                    sharedMaterial = instanceMaterial;
                }
                return instanceMaterial;
            }
            set
            {
                instanceMaterial = value;
                sharedMaterial = value;
            }
        }

        public Bounds bounds
        {
            get
            {
                Vector3 s = transform.lossyScale;
                return new Bounds(transform.position, new Vector3(Mathf.Abs(s.x), Mathf.Abs(s.y), Mathf.Abs(s.z)));
            }
        }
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
        public static AmbientMode ambientMode { get; set; } = AmbientMode.Skybox;

        public static Color ambientLight { get; set; } = new Color(0.212f, 0.227f, 0.259f, 1f);

        public static bool fog { get; set; }

        public static FogMode fogMode { get; set; } = FogMode.ExponentialSquared;

        public static Color fogColor { get; set; } = new Color(0.5f, 0.5f, 0.5f, 1f);

        public static float fogStartDistance { get; set; } = 0f;

        public static float fogEndDistance { get; set; } = 300f;
    }
}

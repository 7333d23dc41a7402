// Stand-in for Unity's UnityEngine.Rendering: the AmbientMode enum that RenderSettings.ambientMode takes.
namespace UnityEngine.Rendering
{
    public enum AmbientMode
    {
        Flat = 3
    }
}

// Stand-in for Unity's UnityEngine.Keyframe: the game names it only as a type argument, so it holds nothing.
namespace UnityEngine
{
    public struct Keyframe
    {
    }
}

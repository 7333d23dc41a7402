// Stand-in for Unity's UnityEngine.Vector4: the game names it only as a type argument, so it holds nothing.
namespace UnityEngine
{
    public struct Vector4
    {
    }
}

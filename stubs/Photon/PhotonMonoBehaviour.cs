// Stand-in for Photon PUN classic's Photon.MonoBehaviour: the base class of networked scripts (MultiplayerManager);
// PUN's callbacks reach it, as any MonoBehaviour in the scene, by method name.
namespace Photon
{
    public class MonoBehaviour : UnityEngine.MonoBehaviour
    {
    }
}

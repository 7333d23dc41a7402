// Stand-in for Photon PUN classic's PhotonView, PhotonTargets, the PunRPC attribute and the GetPhotonView extension:
// a view id holder whose RPCs run here, on the methods marked [PunRPC] of the view's object (nobody else is ever in
// the room).
using System;
using System.Reflection;
using UnityEngine;

public enum PhotonTargets
{
    AllBuffered
}

[AttributeUsage(AttributeTargets.Method)]
public class PunRPC : Attribute
{
}

public class PhotonView : Photon.MonoBehaviour
{
    public int viewID { get; set; }

    /// <summary>
    /// Calls the [PunRPC] method of that name, taking as many arguments, on this object's scripts at once (AllBuffered
    /// includes the local player). Buffering keeps nothing, since nobody joins later.
    /// </summary>
    public void RPC(string methodName, PhotonTargets target, params object[] args)
    {
        if (!PhotonNetwork.inRoom && !PhotonNetwork.offlineMode)
        {
            Debug.LogWarning("RPC " + methodName + " was not sent: not in a room.");
            return;
        }

        bool found = false;
        foreach (UnityEngine.MonoBehaviour behaviour in GetComponents<UnityEngine.MonoBehaviour>())
        {
            MethodInfo method = FindRpc(behaviour.GetType(), methodName, args);
            if (method != null)
            {
                found = true;
                PhotonNetwork.Invoke(method, behaviour, args);
            }
        }
        if (!found)
        {
            Debug.LogError("PhotonView with ID " + viewID + " has no method \"" + methodName + "\" marked with the [PunRPC] attribute that takes " + args.Length + " argument(s).");
        }
    }

    private static MethodInfo FindRpc(Type type, string methodName, object[] args)
    {
        for (Type t = type; t != null && t != typeof(UnityEngine.MonoBehaviour); t = t.BaseType)
        {
            foreach (MethodInfo method in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (method.Name == methodName && method.IsDefined(typeof(PunRPC), false) && method.GetParameters().Length == args.Length)
                {
                    return method;
                }
            }
        }
        return null;
    }
}

public static class Extensions
{
    /// <summary>The PhotonView on this object, or null.</summary>
    public static PhotonView GetPhotonView(this GameObject go)
    {
        return go.GetComponent<PhotonView>();
    }
}

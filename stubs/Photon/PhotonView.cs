// Stand-in for Photon PUN classic's PhotonView, PhotonTargets, the PunRPC attribute and the GetPhotonView extension:
// a view id holder whose RPCs run here, on the methods marked [PunRPC] of the view's object, for the targets that
// include the local player (nobody else is ever in the room).
using System;
using System.Reflection;
using UnityEngine;

public enum PhotonTargets
{
    All,
    Others,
    MasterClient,
    AllBuffered,
    OthersBuffered,
    AllViaServer,
    AllBufferedViaServer
}

[AttributeUsage(AttributeTargets.Method)]
public class PunRPC : Attribute
{
}

public class PhotonView : Photon.MonoBehaviour
{
    public int viewID { get; set; }

    /// <summary>
    /// Calls the [PunRPC] method of that name on this object's scripts for the targets that include the local player:
    /// All, AllBuffered and MasterClient (on the master) at once, the ...ViaServer targets a frame later, as the
    /// server's echo would arrive; Others reaches nobody. Buffering keeps nothing, since nobody joins later.
    /// </summary>
    public void RPC(string methodName, PhotonTargets target, params object[] parameters)
    {
        if (!PhotonNetwork.inRoom && !PhotonNetwork.offlineMode)
        {
            Debug.LogWarning("RPC " + methodName + " was not sent: not in a room.");
            return;
        }

        object[] args = parameters ?? new object[0];
        switch (target)
        {
            case PhotonTargets.All:
            case PhotonTargets.AllBuffered:
                ExecuteRpc(methodName, args);
                break;
            case PhotonTargets.MasterClient:
                if (PhotonNetwork.isMasterClient)
                {
                    ExecuteRpc(methodName, args);
                }
                break;
            case PhotonTargets.AllViaServer:
            case PhotonTargets.AllBufferedViaServer:
                StartCoroutine(ExecuteNextFrame(methodName, args));
                break;
        }
    }

    private System.Collections.IEnumerator ExecuteNextFrame(string methodName, object[] args)
    {
        yield return null;
        ExecuteRpc(methodName, args);
    }

    private void ExecuteRpc(string methodName, object[] args)
    {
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
                if (method.Name == methodName && method.IsDefined(typeof(PunRPC), false) && Fits(method.GetParameters(), args))
                {
                    return method;
                }
            }
        }
        return null;
    }

    private static bool Fits(ParameterInfo[] parameters, object[] args)
    {
        if (parameters.Length != args.Length)
        {
            return false;
        }
        for (int i = 0; i < args.Length; i++)
        {
            Type type = parameters[i].ParameterType;
            if (args[i] == null ? (type.IsValueType && Nullable.GetUnderlyingType(type) == null) : !type.IsInstanceOfType(args[i]))
            {
                return false;
            }
        }
        return true;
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

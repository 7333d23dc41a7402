// Stand-in for Photon PUN classic's PhotonNetwork (and its ClientState): no game server is rebuilt. The client
// answers its own requests as an empty server would, one frame after each request, through the engine's frame loop:
// connecting joins the default lobby, no room is ever found by a random join, a created room holds only the local
// player (its master client), and nobody else ever joins, so the events the game raises for the others reach nobody.
// Callbacks (OnJoinedLobby, OnJoinedRoom...) are called by name on
// every MonoBehaviour in the scene, as PUN does.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine;

/// <summary>Where the client stands in its connection.</summary>
public enum ClientState
{
    Disconnected,
    ConnectingToMasterserver,
    ConnectedToMaster,
    JoinedLobby,
    Joining,
    Joined
}

public static class PhotonNetwork
{
    public delegate void EventCallback(byte eventCode, object content, int senderId);

    /// <summary>Called with every event this client receives: none here (see RaiseEvent).</summary>
    public static EventCallback OnEventCall;

    private const short NoRandomMatchFoundCode = 32760;

    private class Answer
    {
        public int Frame;
        public int Connection;    // -1: a local notice, always delivered
        public Action Run;
    }

    // The game reads offlineMode as "not in a network match" from its first frame on (SpawnManager, EntityUtils,
    // MultiplayerManager), and only MultiplayerManager.Disconnect sets it; so the client starts offline.
    private static bool isOffline = true;
    private static ClientState state = ClientState.ConnectedToMaster;
    private static Room currentRoom;
    private static PhotonPlayer localPlayer = new PhotonPlayer(-1);
    private static int connection;
    private static int lastViewId;
    private static PhotonHandler handler;
    private static readonly List<Answer> answers = new List<Answer>();

    public static bool offlineMode
    {
        get
        {
            CheckHandler();
            return isOffline;
        }
        set
        {
            Touch();
            if (value == isOffline)
            {
                return;
            }

            // The game goes offline only once disconnected (MultiplayerManager.Disconnect).
            if (value)
            {
                isOffline = true;
                state = ClientState.ConnectedToMaster;
                connection++;
                Enqueue(true, () => SendToScene("OnConnectedToMaster"));
            }
            else
            {
                isOffline = false;
                state = ClientState.Disconnected;
                connection++;
            }
        }
    }

    public static ClientState connectionStateDetailed
    {
        get
        {
            CheckHandler();
            return state;
        }
    }

    /// <summary>Connected and not in the middle of an operation (offline mode counts as connected).</summary>
    public static bool connectedAndReady
    {
        get
        {
            CheckHandler();
            return isOffline || state == ClientState.ConnectedToMaster || state == ClientState.JoinedLobby || state == ClientState.Joined;
        }
    }

    public static bool inRoom
    {
        get
        {
            CheckHandler();
            return currentRoom != null;
        }
    }

    /// <summary>True offline, and in a room (the local player created it, and nobody else ever joins).</summary>
    public static bool isMasterClient
    {
        get
        {
            CheckHandler();
            return isOffline || currentRoom != null;
        }
    }

    public static Room room
    {
        get
        {
            CheckHandler();
            return currentRoom;
        }
    }

    /// <summary>Starts connecting; OnConnectedToPhoton and then OnJoinedLobby follow, a frame apart.</summary>
    public static bool ConnectUsingSettings(string gameVersion)
    {
        Touch();
        if (isOffline)
        {
            offlineMode = false;
        }
        if (state != ClientState.Disconnected)
        {
            Debug.LogWarning("ConnectUsingSettings() failed. Can only connect while in state 'Disconnected'. Current state: " + state);
            return false;
        }

        state = ClientState.ConnectingToMasterserver;
        connection++;
        Enqueue(true, OnConnected);
        return true;
    }

    /// <summary>Leaves the room and the server at once; OnLeftRoom (if in a room) and OnDisconnectedFromPhoton follow.</summary>
    public static void Disconnect()
    {
        Touch();
        if (!isOffline && state == ClientState.Disconnected)
        {
            return;
        }

        bool wasInRoom = LeaveRoom();
        isOffline = false;
        state = ClientState.Disconnected;
        connection++;
        if (wasInRoom)
        {
            Enqueue(false, () => SendToScene("OnLeftRoom"));
        }
        Enqueue(false, () => SendToScene("OnDisconnectedFromPhoton"));
    }

    /// <summary>Looks for an open room in the lobby: there never is one, so OnPhotonRandomJoinFailed follows.</summary>
    public static bool JoinRandomRoom()
    {
        Touch();
        if (!ReadyForRoomOperation("JoinRandomRoom"))
        {
            return false;
        }

        ClientState before = state;
        state = ClientState.Joining;
        Enqueue(true, () =>
        {
            state = before;
            SendToScene("OnPhotonRandomJoinFailed", (object)new object[] { NoRandomMatchFoundCode, "No match found" });
        });
        return true;
    }

    /// <summary>Creates a room and enters it as its master client; OnCreatedRoom and OnJoinedRoom follow.</summary>
    public static bool CreateRoom(string roomName, RoomOptions roomOptions, TypedLobby typedLobby)
    {
        Touch();
        if (!ReadyForRoomOperation("CreateRoom"))
        {
            return false;
        }

        state = ClientState.Joining;
        Enqueue(true, () =>
        {
            localPlayer.ID = 1;
            currentRoom = new Room(roomOptions);
            state = ClientState.Joined;
            SendToScene("OnCreatedRoom");
            SendToScene("OnJoinedRoom");
        });
        return true;
    }

    /// <summary>
    /// Sends an event to the other players of the current room (the game's receivers are always the others): nobody
    /// else is ever in the room, so it reaches nobody.
    /// </summary>
    public static bool RaiseEvent(byte eventCode, object eventContent, bool sendReliable, RaiseEventOptions options)
    {
        Touch();
        if (currentRoom == null)
        {
            Debug.LogWarning("RaiseEvent() failed. Your event is not being sent! Check if your are in a Room: PhotonNetwork.inRoom");
            return false;
        }
        return true;
    }

    /// <summary>A new view id of the local player: player id * 1000 + a running number (player 0 outside a room).</summary>
    public static int AllocateViewID()
    {
        Touch();
        lastViewId++;
        int owner = localPlayer.ID > 0 ? localPlayer.ID : 0;
        return owner * 1000 + lastViewId;
    }

    /// <summary>Runs the answers requested in earlier frames (called by the PhotonMono object's Update).</summary>
    internal static void ProcessAnswers()
    {
        int frame = Time.frameCount;
        List<Answer> due = answers.FindAll(a => a.Frame < frame);
        answers.RemoveAll(a => a.Frame < frame);
        foreach (Answer answer in due)
        {
            // A server's answer to a connection that has since ended is dropped.
            if (answer.Connection >= 0 && answer.Connection != connection)
            {
                continue;
            }
            answer.Run();
        }
    }

    /// <summary>Calls the named callback on every MonoBehaviour in the scene that has it, with or without the arguments.</summary>
    internal static void SendToScene(string methodName, params object[] args)
    {
        foreach (UnityEngine.MonoBehaviour behaviour in UnityEngine.Object.FindObjectsOfType<UnityEngine.MonoBehaviour>())
        {
            if (behaviour == null)
            {
                continue;
            }
            MethodInfo method = FindCallback(behaviour.GetType(), methodName, args.Length);
            if (method != null)
            {
                Invoke(method, behaviour, method.GetParameters().Length == 0 ? null : args);
            }
        }
    }

    internal static void Invoke(MethodInfo method, object target, object[] args)
    {
        try
        {
            method.Invoke(target, args);
        }
        catch (TargetInvocationException e)
        {
            ExceptionDispatchInfo.Capture(e.InnerException).Throw();
        }
    }

    private static MethodInfo FindCallback(Type type, string methodName, int argCount)
    {
        for (Type t = type; t != null && t != typeof(UnityEngine.MonoBehaviour); t = t.BaseType)
        {
            foreach (MethodInfo method in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (method.Name != methodName)
                {
                    continue;
                }
                int count = method.GetParameters().Length;
                if (count == 0 || count == argCount)
                {
                    return method;
                }
            }
        }
        return null;
    }

    private static void OnConnected()
    {
        state = ClientState.ConnectedToMaster;
        SendToScene("OnConnectedToPhoton");

        // The client joins the default lobby by itself once on the master server.
        Enqueue(true, () =>
        {
            state = ClientState.JoinedLobby;
            SendToScene("OnJoinedLobby");
        });
    }

    private static bool ReadyForRoomOperation(string operation)
    {
        if (state == ClientState.ConnectedToMaster || state == ClientState.JoinedLobby)
        {
            return true;
        }
        Debug.LogError(operation + " failed. Client is not on Master Server or not yet ready to call operations. Current state: " + state);
        return false;
    }

    private static bool LeaveRoom()
    {
        if (currentRoom == null)
        {
            return false;
        }
        currentRoom = null;
        localPlayer.ID = -1;
        return true;
    }

    private static void Enqueue(bool serverAnswer, Action run)
    {
        answers.Add(new Answer { Frame = Time.frameCount, Connection = serverAnswer ? connection : -1, Run = run });
    }

    /// <summary>Before a change: makes sure the PhotonMono object that drives the answers exists.</summary>
    private static void Touch()
    {
        CheckHandler();
        if (ReferenceEquals(handler, null))
        {
            GameObject go = new GameObject("PhotonMono");
            UnityEngine.Object.DontDestroyOnLoad(go);
            handler = go.AddComponent<PhotonHandler>();
        }
    }

    /// <summary>
    /// The client lives on its PhotonMono object: once the engine has destroyed it (a host reset), the client starts
    /// over from its first state. OnEventCall belongs to the game and is kept.
    /// </summary>
    private static void CheckHandler()
    {
        if (!ReferenceEquals(handler, null) && handler == null)
        {
            handler = null;
            isOffline = true;
            state = ClientState.ConnectedToMaster;
            currentRoom = null;
            localPlayer = new PhotonPlayer(-1);
            connection++;
            lastViewId = 0;
            answers.Clear();
        }
    }
}

/// <summary>The PhotonMono object's component: runs the client's pending answers each frame.</summary>
internal class PhotonHandler : UnityEngine.MonoBehaviour
{
    private void Update()
    {
        PhotonNetwork.ProcessAnswers();
    }
}

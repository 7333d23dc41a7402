// Stand-in for Stan's Assets iOS Native iCloud API (iCloudManager, iCloudData, ISN_GameSaves and the GK_ saved-game
// types): there is no iCloud here. Nothing starts iCloud, so OnCloudInitAction is never raised; a key request
// answers with empty data, a float is not stored, and saving, fetching or loading saved games report a failed
// Result through their callbacks.
using System;
using System.Collections.Generic;
using SA.Common.Models;
using SA.Common.Pattern;
using UnityEngine;

public class iCloudData
{
    public iCloudData(string key)
    {
        this.key = key;
    }

    public string key { get; private set; }

    public bool IsEmpty
    {
        get { return true; }
    }

    public float floatValue
    {
        get { return 0f; }
    }
}

public class iCloudManager : Singleton<iCloudManager>
{
#pragma warning disable 67 // iCloud is never started here, so nothing raises it
    public static event Action<Result> OnCloudInitAction;
#pragma warning restore 67
    public static event Action<iCloudData> OnCloudDataReceivedAction;

    public void requestDataForKey(string key)
    {
        if (OnCloudDataReceivedAction != null)
        {
            OnCloudDataReceivedAction(new iCloudData(key));
        }
    }

    public void setFloat(string key, float val)
    {
        Debug.Log("iCloudManager: " + key + " not stored: iCloud is not available");
    }
}

public class GK_SaveResult : Result
{
    public GK_SaveResult(Error error) : base(error)
    {
    }
}

public class GK_FetchResult : Result
{
    public GK_FetchResult(Error error) : base(error)
    {
        SavedGames = new List<GK_SavedGame>();
    }

    public List<GK_SavedGame> SavedGames { get; private set; }
}

public class GK_SaveDataLoaded : Result
{
    public GK_SaveDataLoaded(GK_SavedGame savedGame, Error error) : base(error)
    {
        SavedGame = savedGame;
    }

    public GK_SavedGame SavedGame { get; private set; }
}

public class GK_SavedGame
{
    public event Action<GK_SaveDataLoaded> ActionDataLoaded;

    public string Id { get; private set; }
    public byte[] Data { get; private set; }

    public void LoadData()
    {
        if (ActionDataLoaded != null)
        {
            ActionDataLoaded(new GK_SaveDataLoaded(this, new Error("iCloud is not available")));
        }
    }
}

public class ISN_GameSaves : Singleton<ISN_GameSaves>
{
    public static event Action<GK_SaveResult> ActionGameSaved;
    public static event Action<GK_FetchResult> ActionSavesFetched;

    public void SaveGame(byte[] data, string name)
    {
        if (ActionGameSaved != null)
        {
            ActionGameSaved(new GK_SaveResult(new Error("iCloud is not available")));
        }
    }

    public void FetchSavedGames()
    {
        if (ActionSavesFetched != null)
        {
            ActionSavesFetched(new GK_FetchResult(new Error("iCloud is not available")));
        }
    }
}

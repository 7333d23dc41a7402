// Starts the game the way the example does: a fresh scene on the stand-in engine, commands run through
// the host's own command runner, and a save folder of the test's own. Exceptions the game logs are kept.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
    protected readonly List<string> Exceptions = new List<string>();
    readonly string saveFolder = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));

    protected GameTest()
    {
        Host.Reset();
        Host.PersistentDataPath = saveFolder;
        Application.logMessageReceived += OnLog;
        Host.LoadScene("Main");
        Host.Step();
    }

    // Runs example commands, e.g. Do("click Start", "wait 2").
    protected void Do(params string[] commands)
    {
        foreach (string command in commands)
        {
            Program.Command(command);
        }
    }

    // Starts a new single-player game of that mode with that hero, as a player clicks through the menu.
    protected void StartGame(string mode = "FixedDays", string hero = "ChooseChief")
    {
        Do("click Start", "click SinglePlayerButton", "click " + mode, "click " + hero, "wait 1");
    }

    protected static string TextOf(string path)
    {
        return GameObject.Find(path).GetComponent<UnityEngine.UI.Text>().text;
    }

    protected static bool IsShown(string path)
    {
        GameObject go = GameObject.Find(path);
        return go != null && go.activeInHierarchy;
    }

    protected static HealthComponent Health(Entity entity)
    {
        return entity.Get<HealthComponent>(ComponentType.HealthComponent);
    }

    // Restarts the program on the same save folder, as a second run of the example would.
    protected void Restart()
    {
        Host.Reset();
        Host.LoadScene("Main");
        Host.Step();
    }

    public void Dispose()
    {
        Application.logMessageReceived -= OnLog;
        Host.Reset();
        if (Directory.Exists(saveFolder))
        {
            Directory.Delete(saveFolder, true);
        }
    }

    void OnLog(string condition, string stackTrace, LogType type)
    {
        if (type == LogType.Exception)
        {
            Exceptions.Add(condition + "\n" + stackTrace);
        }
    }
}

// Starts the game the way the example does: a fresh scene on the stand-in engine, commands run through
// the host's own command runner, and a save folder of the test's own. What the game logs is kept.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
    protected const string Hud = "UIRoot/GameHUD/";

    protected readonly List<string> Exceptions = new List<string>();
    // Every line the game logs.
    protected readonly List<string> Log = new List<string>();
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
    protected void StartGame(string mode = "FixedDays", string hero = "ChooseChief", bool hard = false)
    {
        Do("click Start", "click SinglePlayerButton");
        if (hard)
        {
            Do("toggle ToggleHard on");
        }
        Do("click " + mode, "click " + hero, "click InfoPopup/Close", "wait 1");
    }

    // The command that taps that point of the ground.
    protected static string Tap(Vector3 ground)
    {
        return string.Format(CultureInfo.InvariantCulture, "tap {0} {1}", ground.x, ground.z);
    }

    protected static void Observe(EventId eventId, Action<GameEvent> handler)
    {
        Context.Me.EventManager.RegisterObserver(eventId, (id, args) => handler(args));
    }

    // Keeps the matching entities standing, as a capture does: a killing hit is refilled while
    // EntityAboutToDie is sent, so waves and bosses can run for long without ending the game.
    protected static void Protect(Func<Entity, bool> match)
    {
        Observe(EventId.EntityAboutToDie, e =>
        {
            if (match(e.Entity))
            {
                Health(e.Entity).SetCurHealth(Health(e.Entity).MaxHealth);
            }
        });
    }

    protected static bool IsTownCenter(Entity entity)
    {
        return entity.TypeId == "bldTownCenter";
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

    protected static bool Interactable(string path)
    {
        return GameObject.Find(path).GetComponent<UnityEngine.UI.Button>().interactable;
    }

    protected static HealthComponent Health(Entity entity)
    {
        return entity.Get<HealthComponent>(ComponentType.HealthComponent);
    }

    // The player's resources and hero.
    protected static ResourceManager Resources
    {
        get { return Context.Me.PlayerContextManager.GetMainPlayer().ResourceManager; }
    }

    protected static Entity Hero
    {
        get { return Context.Me.PlayerContextManager.GetMainPlayer().PlayerManager.Player; }
    }

    // The team's living entities, and the first of them of that type (null when there is none).
    protected static List<Entity> Active(TeamID team)
    {
        return Context.Me.TeamManager.GetTeam(team).EntityList.Where(e => e.IsActive).ToList();
    }

    protected static Entity Find(TeamID team, string typeId)
    {
        return Active(team).FirstOrDefault(e => e.TypeId == typeId);
    }

    // An enemy character that a wave or a tower sends (random map bosses are the SummonTowerRush ids).
    protected static bool IsWaveEnemy(Entity entity)
    {
        return entity.TeamId == TeamID.Enemy && EntityUtils.IsCharacter(entity) && !entity.TypeId.EndsWith("SummonTowerRush");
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
        Log.Add(condition);
        if (type == LogType.Exception)
        {
            Exceptions.Add(condition + "\n" + stackTrace);
        }
    }
}

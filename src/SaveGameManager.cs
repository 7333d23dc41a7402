/*
 * Saves and loads the running game as one Easy Save stream: every ISaveable writes its values in a
 * fixed order, GameplayManager first (it sets the game mode and the level info), then the shared
 * managers, then each side's buildings, resources and items, and the statistics last, so the saved
 * caps and counts replace what the rebuilt entities added to them. On load the game is marked as a
 * saved one and the level is built right after GameplayManager, so the LevelLoaded handlers skip
 * their new-game work and CreepManager finds its mob points.
 */
using System.Collections.Generic;

public class SaveGameManager : ManagerBase
{
    const string SAVE_FILE_NAME = "savegame.sav";

    static readonly TeamID[] playerTeams = { TeamID.Friendly, TeamID.Friendly2, TeamID.Enemy };

    public bool DoesSaveFileExist()
    {
        return ES2.Exists(SAVE_FILE_NAME);
    }

    public void DeleteSaveFile()
    {
        if (DoesSaveFileExist())
        {
            ES2.Delete(SAVE_FILE_NAME);
        }
    }

    public void Save()
    {
        using (ES2Writer writer = ES2Writer.Create(SAVE_FILE_NAME))
        {
            Context.Me.GameplayManager.Save(writer);
            foreach (ISaveable saveable in GetSaveables())
            {
                saveable.Save(writer);
            }
            writer.Save(false);
        }
    }

    public bool Load()
    {
        if (!DoesSaveFileExist())
        {
            return false;
        }

        using (ES2Reader reader = ES2Reader.Create(SAVE_FILE_NAME))
        {
            Context.Me.GameplayManager.IsSavedGame = true;
            Context.Me.GameplayManager.Load(reader);
            Context.Me.LevelManager.PreLoadLevel(null);
            foreach (ISaveable saveable in GetSaveables())
            {
                saveable.Load(reader);
            }
        }
        return true;
    }

    private List<ISaveable> GetSaveables()
    {
        Context context = Context.Me;
        List<ISaveable> saveables = new List<ISaveable>
        {
            context.ResearchManager,
            context.Get<GameModeHelperManager>(ComponentType.GameModeHelperManager),
            context.DayNightManager,
            context.EnemyWaveManager,
            context.CreepManager,
            context.TutorialManager,
            context.FinalShipManager,
            context.PlayerContextManager,
        };

        foreach (TeamID team in playerTeams)
        {
            PlayerContext player = context.PlayerContextManager.GetPlayer(team);
            if (player != null)
            {
                saveables.Add(player.BuildingManager);
                saveables.Add(player.ResourceManager);
                saveables.Add(player.ItemCollectibleManager);
            }
        }
        saveables.Add(context.StatsManager);
        return saveables;
    }
}

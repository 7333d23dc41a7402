/*
 * Counts gameplay statistics from game events and keeps each one twice: an all-time total and a
 * count for the current game. The constructor fills both dictionaries once with a Stat per id, and
 * IncrementStat bumps both copies. Initialize clears the per-game counts except the game-result
 * counters. All-time totals are stored under a separate ES2 tag key per stat, while per-game
 * counts are streamed through the ISaveable reader and writer; both paths cover only the ids in
 * statList.
 */
using UnityEngine;
using System.Collections.Generic;

public class StatsManager : ManagerBase, ISaveable
{
	/// <summary>
	/// Mutable counter for one stat id; Reset sets it back to zero.
	/// </summary>
	private class Stat
	{
		public string Id { get; private set; }
		public int Value { get; set; }

		public Stat(string id, int value)
		{
			this.Id = id;
			this.Value = value;
		}

		public void Reset()
		{
			Value = 0;
		}
	}

	#region Stat const strings
    public const string STAT_GAMES_STARTED = "stat_gamesStarted";
    public const string STAT_GAMES_ENDED = "stat_gamesEnded";
    public const string STAT_DAYS_SURVIVED = "stat_daysSurvived";
    public const string STAT_GAMES_WON = "stat_gamesWon";
    public const string STAT_GAMES_LOST = "stat_gamesLost";

	public const string STAT_RES_FOOD_COLLECTED = "stat_resFoodCollected";
	public const string STAT_RES_WOOD_COLLECTED = "stat_resWoodCollected";
	public const string STAT_RES_STONE_COLLECTED = "stat_resStoneCollected";
	
	public const string STAT_ENEMIES_DEFEATED = "stat_enemiesDefeated";

	public const string STAT_HOUSES_BUILT = "stat_housesBuilt";
	public const string STAT_ARCHER_TOWERS_BUILT = "stat_archerTowersBuilt";
	public const string STAT_TREES_BUILT = "stat_treesBuilt";
	public const string STAT_FARMS_BUILT = "stat_farmsBuilt";
	public const string STAT_STONEMINES_BUILT = "stat_stoneMinesBuilt";

	public const string STAT_WARRIORS_TRAINED = "stat_warriorsTrained";
	public const string STAT_WARRIORS_DEAD = "stat_warriorsDead";

	public const string STAT_VILLAGERS_TRAINED = "stat_villagersTrained";
	public const string STAT_VILLAGERS_DEAD = "stat_villagersDead";

	public const string STAT_DEERS_KILLED = "stat_deersKilled";
	#endregion

	private const string SAVE_FILE_NAME = "stats_all_time.sav";
		
	Dictionary<string, Stat> allTimeStats;
	Dictionary<string, Stat> currentStats;
	
	/// <summary>
	/// Fixed order of the persisted stats; Load and Save read and write values in this order, so
	/// reordering or inserting entries would shift every value in existing saves.
	/// </summary>
	List<string> statList;

	public StatsManager()
	{
		allTimeStats = new Dictionary<string, Stat>();
		currentStats = new Dictionary<string, Stat>();

		statList = new List<string>()
		{
			// Global
			STAT_GAMES_STARTED,
			STAT_GAMES_ENDED,
			STAT_DAYS_SURVIVED,
			STAT_GAMES_WON,
			STAT_GAMES_LOST,

            //Resources
            STAT_RES_FOOD_COLLECTED,
			STAT_RES_WOOD_COLLECTED,
			STAT_RES_STONE_COLLECTED,

            //Enemies
            STAT_ENEMIES_DEFEATED,

			//Buildings
			STAT_HOUSES_BUILT,
			STAT_ARCHER_TOWERS_BUILT,

			//Warriors
			STAT_WARRIORS_DEAD,
			STAT_WARRIORS_TRAINED,

			//Villagers
			STAT_VILLAGERS_TRAINED,
			STAT_VILLAGERS_DEAD,

			//Deers
			STAT_DEERS_KILLED
		};

		for (int i = 0; i < statList.Count; i++)
		{
			string statId = statList[i];
			allTimeStats.Add(statId, new Stat(statId, 0));
			currentStats.Add(statId, new Stat(statId, 0));
		}

		// Kept out of statList so the saved layout stays the same
		foreach (string statId in new string[] { STAT_TREES_BUILT, STAT_FARMS_BUILT, STAT_STONEMINES_BUILT })
		{
			allTimeStats.Add(statId, new Stat(statId, 0));
			currentStats.Add(statId, new Stat(statId, 0));
		}
	}
	
	public override void Initialize ()
	{
		foreach (KeyValuePair<string, Stat> stat in currentStats)
		{
			// Games started, ended, won and lost keep their values across Initialize; every other
			// per-game count, days survived included, goes back to zero.
			if (stat.Key != STAT_GAMES_STARTED && stat.Key != STAT_GAMES_ENDED && stat.Key != STAT_GAMES_WON && stat.Key != STAT_GAMES_LOST)
			{
				stat.Value.Reset();
			}
		}
	}

	public override void RegisterEvents ()
	{
		ObserveEvent(EventId.DayStarted);
        ObserveEvent(EventId.GameStarted);
		ObserveEvent(EventId.GameOver);

        ObserveEvent(EventId.ResourceDeltaChanged);

		ObserveEvent(EventId.EntityInitialized);
		ObserveEvent(EventId.EntityDied);
	}

	public int GetAllTimeStat(string statId)
	{
		int stat = 0;

        // Unknown ids return 0 instead of throwing.
        if (allTimeStats.ContainsKey (statId))
        {
            stat = allTimeStats[statId].Value;
        }

        return stat;
	}

	public int GetCurrentStat(string statId)
	{
		int stat = 0;

        if (currentStats.ContainsKey (statId))
        {
            stat = currentStats[statId].Value;
        }

        return stat;
    }

    public override void OnEvent(EventId eventId, GameEvent args)
    {
		switch (eventId)
		{
			case EventId.DayStarted:
				IncrementStat(STAT_DAYS_SURVIVED);
				break;

			case EventId.EntityInitialized:
				Entity entity = args.Entity;
				// Only the local player's team is counted; units and buildings of other teams add
				// nothing.
				if (entity != null && entity.TeamId == Context.Me.PlayerContextManager.LocalPlayerTeamId)
				{
					if (EntityUtils.IsWarrior(entity))
					{
						IncrementStat(STAT_WARRIORS_TRAINED);
					}
					else if (EntityUtils.IsVillager(entity))
					{
						IncrementStat(STAT_VILLAGERS_TRAINED);
					}
					else if (EntityUtils.IsBuilding(entity))
					{
						BuildingType buildingType = BuildingType.Nothing;
						if (EntityUtils.TryGetBuildingType(entity, out buildingType))
						{
							string stat = null;
							switch (buildingType) {
								case BuildingType.House:
								stat = STAT_HOUSES_BUILT;
								break;
							case BuildingType.BaseTurret:
								stat = STAT_ARCHER_TOWERS_BUILT;
								break;
							case BuildingType.Farm:
								stat = STAT_FARMS_BUILT;
								break;
							case BuildingType.Tree:
								stat = STAT_TREES_BUILT;
								break;
							// Gold mines feed the stone-mines counter.
							case BuildingType.GoldMine:
								stat = STAT_STONEMINES_BUILT;
								break;
							case BuildingType.TownCenter:
							case BuildingType.Barracks:
							case BuildingType.SpawnPoint:
							default:
								break;
							}

							if (!string.IsNullOrEmpty(stat))
							{
								IncrementStat(stat);
							}
						}
					}
				}
				break;

			case EventId.EntityDied:
				Entity deadEntity = args.Entity;
				if (deadEntity != null)
				{
					// Checked first, so an enemy-team entity counts as a defeated enemy even if it
					// has the deer tag; deer are counted only for teams other than the enemy and
					// the local player.
					if (deadEntity.TeamId == TeamID.Enemy || deadEntity.TeamId == Context.Me.PlayerContextManager.LocalPlayerEnemyTeamId)
					{
						IncrementStat(STAT_ENEMIES_DEFEATED);
					}
					else if (deadEntity.TeamId == Context.Me.PlayerContextManager.LocalPlayerTeamId)
					{
						if (EntityUtils.IsWarrior(deadEntity))
						{
							IncrementStat(STAT_WARRIORS_DEAD);
						}
						else if (EntityUtils.IsVillager(deadEntity))
						{
							IncrementStat(STAT_VILLAGERS_DEAD);
						}
					}
					else if (EntityUtils.HasTag(deadEntity, "Deer"))
					{
						IncrementStat(STAT_DEERS_KILLED);
					}
				}
				break;

			case EventId.ResourceDeltaChanged:
				// Only gains count; a delta of zero or less is ignored. Any resource other than
				// wood or stone counts as food, so a +5 wood delta adds 5 to wood collected, while
				// +5 of any other type adds 5 to food.
				if (args.IntValue > 0)
				{
					string stat = STAT_RES_FOOD_COLLECTED;
					if (args.ResourceType == ResourceType.Wood)
					{
						stat = STAT_RES_WOOD_COLLECTED;
					}
					else if (args.ResourceType == ResourceType.Stone)
					{
						stat = STAT_RES_STONE_COLLECTED;
					}

					IncrementStat(stat, args.IntValue);
				}
				break;

            case EventId.GameStarted:
                IncrementStat(STAT_GAMES_STARTED);
                break;

			case EventId.GameOver:
				IncrementStat(STAT_GAMES_ENDED);
				// BoolValue true means a win; each game over counts once as ended and once as
				// either won or lost.
				if (args.BoolValue)
				{
					IncrementStat(STAT_GAMES_WON);
				}
				else
				{
					IncrementStat(STAT_GAMES_LOST);
				}
				break;	
		}
	}

	void IncrementStat(string statId, int amount = 1)
	{
		// Ids not registered in the constructor are ignored.
		if (allTimeStats.ContainsKey(statId))
		{
			allTimeStats[statId].Value += amount;
		}
		if (currentStats.ContainsKey(statId))
		{
			currentStats[statId].Value += amount;
		}
	}

	public void LoadAllTimeStats()
	{
		for (int i = 0; i < statList.Count; i++)
		{
			string statId = statList[i];
			Stat stat = allTimeStats[statId];
			// Each stat is stored under its own tag in the same file, for example
			// "stats_all_time.sav?tag=stat_gamesWon"; if a tag is missing, the in-memory value
			// stays unchanged.
			string saveFileTagId = string.Format("{0}?tag={1}", SAVE_FILE_NAME, statId);
			if (ES2.Exists(saveFileTagId))
			{
				stat.Value = ES2.Load<int>(saveFileTagId);
			}
		}
	}
	
	public void SaveAllTimeStats()
	{
		for (int i = 0; i < statList.Count; i++)
		{
			string statId = statList[i];
			string saveFileTagId = string.Format("{0}?tag={1}", SAVE_FILE_NAME, statId);
			// Writes every statList entry and overwrites the stored tags with the in-memory
			// totals.
			ES2.Save<int>(allTimeStats[statId].Value, saveFileTagId);
		}
	}
	
	#region ISaveable implementation
	
	public void Load (ES2Reader reader)
	{
		for (int i = 0; i < statList.Count; i++)
		{
			string statId = statList[i];
			// Values are read in statList order, so the stream must have been written by Save with
			// the same list; stats outside statList keep their values.
			currentStats[statId].Value = reader.Read<int>();
		}
	}

	public void Save (ES2Writer writer)
	{
		for (int i = 0; i < statList.Count; i++)
		{
			string statId = statList[i];
			Stat stat = currentStats[statId];
			
			// Only values are written, with no ids, so a stat is identified only by its position
			// in the stream.
			writer.Write<int>(stat.Value);
		}
	}

	#endregion
	
}

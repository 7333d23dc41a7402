/*
 * Lists the building and character kinds; each list starts with Nothing, which is value 0 and so
 * is the default of an unset field.
 */
using UnityEngine;
using UnityEngine.AI;

public enum BuildingType
{
    Nothing,

    EmptySite,

    BaseTurret,
    TownCenter,
    Barracks,
    House,
    SpawnPoint,

    Farm,
    Tree,
    Mill,
    Lumberyard,
    GoldMine,
    GoldMiningCamp,

    Statue,
    Monastery,
    MageHouse,
    SiegeShop,

    AdventureExit,

    CapturableFire,

    EnemyTowerSpawner,
    StatueHeroSpawner,
    Chest,
}

public enum CharacterType
{
    Nothing,
    Player,
    Villager,
    Warrior,
    Creep,
    Critter,
    Pet,
    Minion,
    BountyHunter,
    Monster,
    Mob,
}

/*
 * Holds one entity definition read from a data row: display and prefab references, tags, resource,
 * population, combat, lifetime and flag values. ParseRow fills every property after the base class
 * parse, converts whole-number columns from floats and builds a tag set for membership lookups
 * from the tag list.
 */
using System.Collections.Generic;


public class EntityVO : BaseVO {
    public string Name {
        get;
        set;
    }

    public string NameId {
        get;
        set;
    }

    public string Sprite {
        get;
        set;
    }

    public string Prefab {
        get;
        set;
    }

    public List<string> PrefabArray {
        get;
        set;
    }

    public List<string> HalfHealthPrefabArray {
        get;
        set;
    }

    public string SubType {
        get;
        set;
    }

    public string MinimapPrefab {
        get;
        set;
    }

    public List<string> TagList {
        get;
        set;
    }

    /// <summary>
    /// Only assigned in ParseRow when TagList is non-null, so it can be null and callers should
    /// check before a Contains test.
    /// </summary>
    public HashSet<string> Tags {
        get;
        set;
    }

    public string BehaviourTree {
        get;
        set;
    }

    public string ResourceType {
        get;
        set;
    }

    public int ResourceCapacity {
        get;
        set;
    }

    public bool IsResourceStorage {
        get;
        set;
    }

    public int ResourceStorageCapacity {
        get;
        set;
    }

    public string CostId {
        get;
        set;
    }

    public string DeathRewardCostId {
        get;
        set;
    }

    public int PopulationSpace {
        get;
        set;
    }

    public int Health {
        get;
        set;
    }

    public float Speed {
        get;
        set;
    }

    public float TurnSpeed {
        get;
        set;
    }

    public string WeaponType {
        get;
        set;
    }

    public float Attack {
        get;
        set;
    }

    public float WeaponCooldown {
        get;
        set;
    }

    public float WeaponRange {
        get;
        set;
    }

    public float TargetVisionRange {
        get;
        set;
    }

    public float LifeSpanInSecs {
        get;
        set;
    }

    public float CleanupTimeInSecs {
        get;
        set;
    }

    public int PopulationCapacity {
        get;
        set;
    }

    public bool IsTargetable {
        get;
        set;
    }

    public bool IsSelectable {
        get;
        set;
    }

    public bool IsCapturable {
        get;
        set;
    }

    public bool IsHireable {
        get;
        set;
    }

    public string HireCostId {
        get;
        set;
    }

    public string PetId {
        get;
        set;
    }

    public string Script {
        get;
        set;
    }

    public string SpawnSound {
        get;
        set;
    }

    /// <summary>
    /// Overwrites every property from the row, with base.ParseRow handling the inherited fields
    /// first; the Tags column feeds both TagList and Tags.
    /// </summary>
    public override void ParseRow(Row row) {
        base.ParseRow(row);
        this.Name = row.GetString("Name");
        this.NameId = row.GetString("NameId");
        this.Sprite = row.GetString("Sprite");
        this.Prefab = row.GetString("Prefab");
        this.PrefabArray = row.GetStringList("PrefabArray");
        this.HalfHealthPrefabArray = row.GetStringList("HalfHealthPrefabArray");
        this.SubType = row.GetString("SubType");
        this.MinimapPrefab = row.GetString("MinimapPrefab");
        // The column is named Tags but lands in TagList; the set below then drops duplicates, so a
        // list of a, b, a gives a set of two while TagList keeps three entries.
        this.TagList = row.GetStringList("Tags");
        // When the row yields no list, Tags is not touched and keeps any earlier value, or null on
        // a fresh object.
        if (this.TagList != null) {
            this.Tags = new HashSet<string>();
            for (int i = 0; i < this.TagList.Count; i++) {
                this.Tags.Add(this.TagList[i]);
            }
        }
        this.BehaviourTree = row.GetString("BehaviourTree");
        // Nothing is passed as a second argument, unlike most string columns; WeaponType below
        // does the same with None.
        this.ResourceType = row.GetString("ResourceType", "Nothing");
        // Integer columns are read as floats and cast, which truncates toward zero: 12.7 becomes
        // 12 and -0.5 becomes 0; the same holds for the other int properties.
        this.ResourceCapacity = (int)row.GetFloat("ResourceCapacity");
        this.IsResourceStorage = row.GetBool("IsResourceStorage");
        this.ResourceStorageCapacity = (int)row.GetFloat("ResourceStorageCapacity");
        this.CostId = row.GetString("CostId");
        this.DeathRewardCostId = row.GetString("DeathRewardCostId");
        this.PopulationSpace = (int)row.GetFloat("PopulationSpace");
        this.Health = (int)row.GetFloat("Health");
        this.Speed = row.GetFloat("Speed");
        this.TurnSpeed = row.GetFloat("TurnSpeed");
        this.WeaponType = row.GetString("WeaponType", "None");
        this.Attack = row.GetFloat("Attack");
        this.WeaponCooldown = row.GetFloat("WeaponCooldown");
        this.WeaponRange = row.GetFloat("WeaponRange");
        this.TargetVisionRange = row.GetFloat("TargetVisionRange");
        this.LifeSpanInSecs = row.GetFloat("LifeSpanInSecs");
        this.CleanupTimeInSecs = row.GetFloat("CleanupTimeInSecs");
        // PopulationCapacity is separate from PopulationSpace above and uses the same float-to-int
        // truncation.
        this.PopulationCapacity = (int)row.GetFloat("PopulationCapacity");
        this.IsTargetable = row.GetBool("IsTargetable");
        this.IsSelectable = row.GetBool("IsSelectable");
        this.IsCapturable = row.GetBool("IsCapturable");
        this.IsHireable = row.GetBool("IsHireable");
        this.HireCostId = row.GetString("HireCostId");
        this.PetId = row.GetString("PetId");
        this.Script = row.GetString("Script");
        this.SpawnSound = row.GetString("SpawnSound");
    }
}

/*
 * Holds one item definition read from a data row. ParseRow lets the base class parse its own
 * columns first, then fills every property here from the row's named columns.
 */
using UnityEngine;

public class ItemVO : BaseVO {

    public string Name { get; set; }
    public string Prefab { get; set; }
    public string Sprite { get; set; }
    public ItemType Type { get; set; }
    public string Description { get; set; }
    public bool IsConsumable { get; set; }
    public int MaxStack { get; set; }
    public float BuffValue { get; set; }

    public string BehaviourTree { get; set; }
    public string Script { get; set; }
    public string OnConsumeScript { get; set; }
    public string OnCollectScript { get; set; }

    public override void ParseRow(Row row)
    {
        base.ParseRow(row);

        Name = row.GetString("Name", null);
        Prefab = row.GetString("Prefab", null);
        Sprite = row.GetString("Sprite", null);
        string type = row.GetString("Type", null);
        // Parsing ignores letter case, so column text that differs from an ItemType name only in
        // case still matches. A missing or unknown Type value makes Enum.Parse throw, which aborts
        // parsing of the row.
        Type = (ItemType)System.Enum.Parse(typeof(ItemType), type, true);
        Description = row.GetString("Description", null);
        IsConsumable = row.GetBool("IsConsumable");
        // The column is read as a float and cast, which truncates toward zero: 9.7 becomes 9.
        MaxStack = (int)row.GetFloat("MaxStack");
        BuffValue = row.GetFloat("BuffValue");

        BehaviourTree = row.GetString("BehaviourTree", null);
        Script = row.GetString("Script", null);
        OnConsumeScript = row.GetString("OnConsumeScript", null);
        OnCollectScript = row.GetString("OnCollectScript", null);
    }
}

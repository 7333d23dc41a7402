/// <summary>
/// Data row for a VFX: the prefab name to load and its lifetime in seconds.
/// </summary>
public class VfxVO : BaseVO
{
    public string Prefab { get; set; }

    public float Duration { get; set; }

    public override void ParseRow(Row row)
    {
        base.ParseRow(row);

        this.Prefab = row.GetString("Prefab", null);
        this.Duration = row.GetFloat("Duration");
    }
}

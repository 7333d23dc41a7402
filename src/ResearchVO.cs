/// <summary>
/// A data row for one research: ParseRow copies, by column name and after the base fields, the
/// research type name, the localization keys for title and description, the cost id, the duration
/// and the buff value.
/// </summary>
public class ResearchVO : BaseVO {
    public string ResearchType { get; set; }
    public string Title { get; set; }
    public string Description { get; set; }
    public string CostId { get; set; }
    public float Duration { get; set; }
    public float Value { get; set; }

    public override void ParseRow(Row row) {
        base.ParseRow(row);

        ResearchType = row.GetString("ResearchType");
        Title = row.GetString("Title");
        Description = row.GetString("Description");
        CostId = row.GetString("CostId");
        Value = row.GetFloat("Value");
        Duration = row.GetFloat("Duration");
    }
}

/*
 * A cost in resources, read from the Costs sheet. The Gold column is paid in stone.
 */
public class CostVO : BaseVO
{
    public int Food { get; set; }
    public int Wood { get; set; }
    public int Gold { get; set; }

    public override void ParseRow(Row row)
    {
        base.ParseRow(row);

        Food = (int)row.GetFloat("Food");
        Wood = (int)row.GetFloat("Wood");
        Gold = (int)row.GetFloat("Gold");
    }
}

/*
 * A base row object that reads its Id from a metadata row's "ID" column. It looks typed objects up
 * by id through MetadataManager.
 */
using Object = System.Object;

public class BaseVO
{
	public string Id { get; set; }

	public virtual void ParseRow(Row row)
	{
		Id = row.GetString("ID", null);
	}

	public static bool HasVO<T>(string voId) where T : BaseVO, new()
	{
		return MetadataManager.Instance.HasVO<T>(voId);
	}

	public static T GetVO<T>(string voId) where T : BaseVO, new()
	{
		return MetadataManager.Instance.GetVO<T>(voId);
	}
}

/*
 * Stores rows by uid in a dictionary; check HasRow first, because GetRow throws on a missing uid
 * and AddRow throws on a duplicate one.
 */
using System.Collections.Generic;

public class Sheet
{
	private Dictionary<string, Row> rows = new Dictionary<string, Row>();

	public void AddRow(string uid, Row row)
	{
		rows.Add(uid, row);
	}

	public bool HasRow(string uid)
	{
		return rows.ContainsKey(uid);
	}

	public Row GetRow(string uid)
	{
		return rows[uid];
	}
}

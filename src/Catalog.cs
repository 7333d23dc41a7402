/*
 * Builds named sheets from JSON arrays, each element becoming a row stored under its "ID" field
 * with all of its fields kept. A row without "ID" goes in under an empty id. Adding a sheet name
 * twice throws from Dictionary.Add, and GetSheet with an unknown name throws KeyNotFoundException.
 */
using System.Collections.Generic;

public class Catalog
{
    private Dictionary<string, Sheet> sheets = new Dictionary<string, Sheet>();

    public void AddSheet(string name, JSONObject sheetObj)
    {
        Sheet sheet = new Sheet();
        foreach (JSONObject rowObj in sheetObj.list)
        {
            string rowId = string.Empty;
            Row row = new Row();
            foreach (string key in rowObj.keys)
            {
                if (key.Equals("ID"))
                {
                    rowId = rowObj[key].str;
                }

                row.AddValue(key, rowObj[key]);
            }

            sheet.AddRow(rowId, row);
        }

        sheets.Add(name, sheet);
    }

    public Sheet GetSheet(string name)
    {
        return sheets[name];
    }
}

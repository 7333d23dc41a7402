/*
 * One row of a metadata sheet: its cells by column name, as parsed JSON values. A getter for a
 * column the row does not have gives the default (the given one, null, 0 or false). A list cell is a
 * JSON array of strings.
 */
using System.Collections.Generic;

public class Row
{
    private Dictionary<string, JSONObject> values = new Dictionary<string, JSONObject>();

    public void AddValue(string key, JSONObject value)
    {
        values[key] = value;
    }

    public string GetString(string key, string defaultValue = null)
    {
        JSONObject value;
        return values.TryGetValue(key, out value) && value.type == JSONObject.Type.STRING ? value.str : defaultValue;
    }

    public float GetFloat(string key)
    {
        JSONObject value;
        return values.TryGetValue(key, out value) && value.type == JSONObject.Type.NUMBER ? value.n : 0f;
    }

    public bool GetBool(string key)
    {
        JSONObject value;
        return values.TryGetValue(key, out value) && value.type == JSONObject.Type.BOOL && value.b;
    }

    public List<string> GetStringList(string key)
    {
        JSONObject value;
        if (!values.TryGetValue(key, out value) || value.type != JSONObject.Type.ARRAY)
        {
            return null;
        }

        List<string> list = new List<string>();
        foreach (JSONObject item in value.list)
        {
            list.Add(item.str);
        }
        return list;
    }
}

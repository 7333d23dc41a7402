/*
 * One row of a metadata sheet: its cells by column name, as parsed JSON values. A getter for a
 * column the row does not have gives the default (the given one, null, 0 or false). A list cell is a
 * JSON array of strings; a plain string cell reads as a list split at its commas.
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
        if (!values.TryGetValue(key, out value) || value.type == JSONObject.Type.NULL)
        {
            return defaultValue;
        }
        return value.type == JSONObject.Type.STRING ? value.str : value.ToString();
    }

    public float GetFloat(string key)
    {
        JSONObject value;
        if (!values.TryGetValue(key, out value))
        {
            return 0f;
        }
        if (value.type == JSONObject.Type.STRING)
        {
            float parsed;
            float.TryParse(value.str, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out parsed);
            return parsed;
        }
        return value.type == JSONObject.Type.NUMBER ? value.n : 0f;
    }

    public bool GetBool(string key)
    {
        JSONObject value;
        if (!values.TryGetValue(key, out value))
        {
            return false;
        }
        if (value.type == JSONObject.Type.STRING)
        {
            return value.str.ToLower() == "true";
        }
        return value.type == JSONObject.Type.BOOL && value.b;
    }

    public List<string> GetStringList(string key)
    {
        JSONObject value;
        if (!values.TryGetValue(key, out value))
        {
            return null;
        }

        List<string> list = new List<string>();
        if (value.type == JSONObject.Type.ARRAY)
        {
            foreach (JSONObject item in value.list)
            {
                list.Add(item.str);
            }
        }
        else if (value.type == JSONObject.Type.STRING && value.str.Length > 0)
        {
            foreach (string item in value.str.Split(','))
            {
                list.Add(item.Trim());
            }
        }
        return list;
    }
}

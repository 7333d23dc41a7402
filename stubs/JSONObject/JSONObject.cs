// Stand-in for the JSONObject library (a JSON tree class used in Unity projects): parses JSON text with
// System.Text.Json into a tree of JSONObjects. An object keeps its field names in `keys` and the values, in the
// same order, in `list`; an array keeps its items in `list`; a string is in `str`, a number in `n`, a boolean in
// `b`. Bad JSON throws a JsonException.
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.Json;

public class JSONObject
{
    public enum Type
    {
        NULL,
        STRING,
        NUMBER,
        OBJECT,
        ARRAY,
        BOOL
    }

    public Type type = Type.NULL;
    public List<JSONObject> list = new List<JSONObject>();
    public List<string> keys = new List<string>();
    public string str;
    public float n;
    public bool b;

    private JSONObject()
    {
    }

    public JSONObject(string json)
    {
        using (JsonDocument document = JsonDocument.Parse(json))
        {
            Fill(document.RootElement);
        }
    }

    // The value of an object's field, or null if it has no such field.
    public JSONObject this[string key]
    {
        get
        {
            int index = keys.IndexOf(key);
            return index >= 0 ? list[index] : null;
        }
    }

    public override string ToString()
    {
        using (MemoryStream stream = new MemoryStream())
        {
            using (Utf8JsonWriter writer = new Utf8JsonWriter(stream))
            {
                WriteTo(writer);
            }

            return Encoding.UTF8.GetString(stream.ToArray());
        }
    }

    private void Fill(JsonElement element)
    {
        switch (element.ValueKind)
        {
            case JsonValueKind.Object:
                type = Type.OBJECT;

                foreach (JsonProperty property in element.EnumerateObject())
                {
                    JSONObject value = new JSONObject();
                    value.Fill(property.Value);
                    keys.Add(property.Name);
                    list.Add(value);
                }

                break;
            case JsonValueKind.Array:
                type = Type.ARRAY;

                foreach (JsonElement item in element.EnumerateArray())
                {
                    JSONObject value = new JSONObject();
                    value.Fill(item);
                    list.Add(value);
                }

                break;
            case JsonValueKind.String:
                type = Type.STRING;
                str = element.GetString();
                break;
            case JsonValueKind.Number:
                type = Type.NUMBER;
                n = (float)element.GetDouble();
                break;
            case JsonValueKind.True:
            case JsonValueKind.False:
                type = Type.BOOL;
                b = element.GetBoolean();
                break;
            default:
                type = Type.NULL;
                break;
        }
    }

    private void WriteTo(Utf8JsonWriter writer)
    {
        switch (type)
        {
            case Type.OBJECT:
                writer.WriteStartObject();

                for (int i = 0; i < list.Count; i++)
                {
                    writer.WritePropertyName(keys[i]);
                    list[i].WriteTo(writer);
                }

                writer.WriteEndObject();
                break;
            case Type.ARRAY:
                writer.WriteStartArray();

                foreach (JSONObject item in list)
                {
                    item.WriteTo(writer);
                }

                writer.WriteEndArray();
                break;
            case Type.STRING:
                writer.WriteStringValue(str);
                break;
            case Type.NUMBER:
                writer.WriteNumberValue(n);
                break;
            case Type.BOOL:
                writer.WriteBooleanValue(b);
                break;
            default:
                writer.WriteNullValue();
                break;
        }
    }
}

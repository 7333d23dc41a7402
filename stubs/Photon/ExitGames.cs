// Stand-in for Photon's ExitGames.Client.Photon types (Hashtable, OperationResponse, SupportClass): the plain data
// types the game and the PUN files of src/ use, with no wire protocol behind them.
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace ExitGames.Client.Photon
{
    /// <summary>Photon's property table: a dictionary of object keys and values (custom properties, room options).</summary>
    public class Hashtable : Dictionary<object, object>
    {
    }

    /// <summary>A server's answer to an operation: its parameters by byte key.</summary>
    public class OperationResponse
    {
        public Dictionary<byte, object> Parameters = new Dictionary<byte, object>();
    }

    public static class SupportClass
    {
        /// <summary>"{key=value, key=value}", nested dictionaries written the same way; "null" for no dictionary.</summary>
        public static string DictionaryToString(IDictionary dictionary)
        {
            if (dictionary == null)
            {
                return "null";
            }

            StringBuilder sb = new StringBuilder("{");
            bool first = true;
            foreach (DictionaryEntry entry in dictionary)
            {
                if (!first)
                {
                    sb.Append(", ");
                }
                first = false;
                sb.Append(ValueToString(entry.Key)).Append('=').Append(ValueToString(entry.Value));
            }
            return sb.Append('}').ToString();
        }

        private static string ValueToString(object value)
        {
            if (value == null)
            {
                return "null";
            }
            IDictionary nested = value as IDictionary;
            if (nested != null)
            {
                return DictionaryToString(nested);
            }
            return value.ToString();
        }
    }
}

/*
 * A value type carried along flow connections, holding a tick count, a main float value and a
 * dictionary of named extra parameters that is created lazily.
 */
using System.Collections.Generic;
using UnityEngine;

namespace FlowCanvas
{

    ///<summary>Common Flow Data. Can hold extra named parameters. Create with Flow.New.</summary>
    public struct Flow
    {
        ///<summary>How many ticks/updates the flow went through the network.</summary>
        public int ticks;
        ///<summary>The main value of the flow.</summary>
        public float value;
        //extra parameters
        public Dictionary<string, object> parameters;

        ///<summary>Quick New flow. Is the same as new Flow(1)</summary>
        public static Flow New { get { return new Flow(1); } }
        ///<summary>New flow data. Assigns value with the provided value</summary>
        public Flow(float f)
        {
            this.ticks = 0;
            this.value = f;
            this.parameters = null;
        }

        ///<summary>Read extra flow paramater.</summary>
        public T ReadParameter<T>(string name)
        {
            // Reading before any write gives default(T) without creating the dictionary.
            if ( parameters == null )
            {
                return default(T);
            }
            object result = null;
            parameters.TryGetValue(name, out result);
            // A missing name and a stored value of another type both give default(T); for example,
            // a stored int read as string returns null.
            if ( result is T )
            {
                return ( T )result;
            }
            return default(T);
        }

        ///<summary>Sets extra flow paramater.</summary>
        public void WriteParameter<T>(string name, T value)
        {
            // Flow is a struct, so the new dictionary is assigned only to this instance; copies
            // taken before the first write still hold null.
            if ( parameters == null )
            {
                parameters = new Dictionary<string, object>();
            }
            // Writing a name again overwrites the earlier value.
            parameters[name] = value;
        }
    }
}

// Stand-in for Unity's UnityEngine.ScriptableObject: a data object that lives outside the scene. CreateInstance builds
// one and calls its Awake and OnEnable if it declares them; Destroy calls its OnDisable and OnDestroy.
using System;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject
        {
            T so = (T)Activator.CreateInstance(typeof(T), true);
            so.name = string.Empty;
            LifeMethods info = LifeMethods.Get(typeof(T));
            LifeMethods.Call(so, info.Awake, null);
            LifeMethods.Call(so, info.OnEnable, null);
            return so;
        }
    }
}

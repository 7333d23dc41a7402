// Stand-in for Unity's UnityEngine.ScriptableObject: a data object that lives outside the scene. CreateInstance builds
// one and calls its Awake and OnEnable if it declares them; Destroy calls its OnDisable and OnDestroy.
using System;
using System.Runtime.ExceptionServices;
using System.Reflection;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject
        {
            return (T)CreateInstance(typeof(T));
        }

        public static ScriptableObject CreateInstance(Type type)
        {
            ScriptableObject so;
            try
            {
                so = (ScriptableObject)Activator.CreateInstance(type, true);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException ?? e).Throw();
                throw;
            }
            so.name = string.Empty;
            LifeMethods info = LifeMethods.Get(type);
            LifeMethods.Call(so, info.Awake, null);
            LifeMethods.Call(so, info.OnEnable, null);
            return so;
        }
    }
}

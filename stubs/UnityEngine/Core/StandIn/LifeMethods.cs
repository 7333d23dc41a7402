// Part of the stand-in for Unity's engine core (no Unity type of its own): finds, by name as Unity does, the lifecycle
// and message methods a component or ScriptableObject declares (public or private, anywhere in its class chain, the
// most derived first), and calls them, logging an exception thrown inside instead of letting it escape the frame loop.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.StandIn
{
    internal sealed class LifeMethods
    {
        private const BindingFlags Declared = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        private static readonly Dictionary<Type, LifeMethods> cache = new Dictionary<Type, LifeMethods>();
        private static readonly Dictionary<(Type, string, Type), MethodInfo> found = new Dictionary<(Type, string, Type), MethodInfo>();

        public MethodInfo Awake;
        public MethodInfo OnEnable;
        public MethodInfo Start;
        public MethodInfo Update;
        public MethodInfo LateUpdate;
        public MethodInfo FixedUpdate;
        public MethodInfo OnDisable;
        public MethodInfo OnDestroy;
        public MethodInfo OnApplicationPause;
        public MethodInfo OnApplicationQuit;

        // Whether the frame loop has per-frame work for it (and so a Start to run first).
        public bool HasFrameMethods
        {
            get { return Update != null || LateUpdate != null || FixedUpdate != null; }
        }

        public bool NeedsStart
        {
            get { return Start != null || HasFrameMethods; }
        }

        public static LifeMethods Get(Type type)
        {
            LifeMethods info;
            if (!cache.TryGetValue(type, out info))
            {
                info = new LifeMethods();
                info.Awake = Find(type, "Awake", null);
                info.OnEnable = Find(type, "OnEnable", null);
                info.Start = Find(type, "Start", null);
                info.Update = Find(type, "Update", null);
                info.LateUpdate = Find(type, "LateUpdate", null);
                info.FixedUpdate = Find(type, "FixedUpdate", null);
                info.OnDisable = Find(type, "OnDisable", null);
                info.OnDestroy = Find(type, "OnDestroy", null);
                info.OnApplicationPause = Find(type, "OnApplicationPause", typeof(bool));
                info.OnApplicationQuit = Find(type, "OnApplicationQuit", null);
                cache[type] = info;
            }
            return info;
        }

        // The method name with no parameter (argType null) or with one parameter that takes an argType.
        public static MethodInfo Find(Type type, string name, Type argType)
        {
            (Type, string, Type) key = (type, name, argType);
            MethodInfo method;
            if (found.TryGetValue(key, out method))
            {
                return method;
            }
            for (Type t = type; t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(Declared))
                {
                    if (m.Name != name)
                    {
                        continue;
                    }
                    ParameterInfo[] ps = m.GetParameters();
                    if (argType == null ? ps.Length == 0 : ps.Length == 1 && ps[0].ParameterType.IsAssignableFrom(argType))
                    {
                        method = m;
                        break;
                    }
                }
                if (method != null)
                {
                    break;
                }
            }
            found[key] = method;
            return method;
        }

        // Calls method on target with args (null for none; nothing when method is null); an exception thrown inside is
        // logged, as Unity does.
        public static object Call(object target, MethodInfo method, object[] args)
        {
            if (method == null)
            {
                return null;
            }
            try
            {
                return method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
            return null;
        }
    }
}

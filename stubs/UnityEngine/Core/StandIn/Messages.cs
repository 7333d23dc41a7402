// Part of the stand-in for Unity's engine core (no Unity type of its own): sends a message by method name to the
// scripts of one object, as Unity's physics messages do. The physics stand-in sends OnTriggerEnter, OnTriggerExit...
// through it.
using System.Reflection;

namespace UnityEngine.StandIn
{
    public static class Messages
    {
        // Calls method on every enabled MonoBehaviour of go (go active) that has it: with arg when the method takes one
        // parameter that accepts it, or with no argument when it takes none.
        public static void Send(GameObject go, string method, object arg)
        {
            if (!go.activeInHierarchy)
            {
                return;
            }
            object[] args = { arg };
            foreach (Component c in go.m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null || !mb.m_Enabled || mb.m_Destroyed)
                {
                    continue;
                }
                MethodInfo m = LifeMethods.Find(mb.GetType(), method, arg.GetType()) ?? LifeMethods.Find(mb.GetType(), method, null);
                LifeMethods.Call(mb, m, m != null && m.GetParameters().Length == 0 ? null : args);
            }
        }
    }
}

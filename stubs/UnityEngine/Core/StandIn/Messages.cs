// Part of the stand-in for Unity's engine core (no Unity type of its own): sends a message by method name to the
// scripts of one object, as Unity's physics messages and SendMessage do. The physics stand-in sends OnTriggerEnter,
// OnCollisionEnter... through it.
using System.Collections;
using System.Reflection;

namespace UnityEngine.StandIn
{
    public static class Messages
    {
        // Calls method on every enabled MonoBehaviour of go (go active) that has it: with arg when the method takes one
        // parameter that accepts it, or with no argument when it takes none. A method returning IEnumerator runs as a
        // coroutine.
        public static void Send(GameObject go, string method, object arg)
        {
            if (go == null || !go.activeInHierarchy)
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
                MethodInfo m = LifeMethods.FindMessage(mb.GetType(), method, arg);
                if (m == null)
                {
                    continue;
                }
                IEnumerator routine = LifeMethods.Call(mb, m, m.GetParameters().Length == 0 ? null : args) as IEnumerator;
                if (routine != null)
                {
                    World.StartCoroutine(mb, routine);
                }
            }
        }
    }
}

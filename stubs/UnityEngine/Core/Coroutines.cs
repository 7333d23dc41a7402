// Stand-in for Unity's coroutine types: Coroutine (the handle StartCoroutine returns) and WaitForSeconds (game time,
// scaled). UnityEngine.StandIn.World runs coroutines in the frame loop: a yielded WaitForSeconds waits that long, a
// yielded WWW not at all (it is done at once), anything else (null) one frame.
using System.Collections;

namespace UnityEngine
{
    public sealed class Coroutine
    {
        internal readonly MonoBehaviour m_Owner;
        internal readonly IEnumerator m_Routine;
        internal double m_ResumeTime;
        internal int m_LastFrame;
        internal bool m_Done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            m_Owner = owner;
            m_Routine = routine;
        }

        internal void Stop()
        {
            m_Done = true;
            m_Owner.m_Coroutines.Remove(this);
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float m_Seconds;

        public WaitForSeconds(float seconds)
        {
            m_Seconds = seconds;
        }
    }
}

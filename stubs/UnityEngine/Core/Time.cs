// Stand-in for Unity's UnityEngine.Time: the clock of the stand-in frame loop. Each Host.Step advances it by one frame:
// deltaTime is the step times timeScale, unscaledDeltaTime the step itself; inside FixedUpdate, deltaTime and time give
// the fixed step and the fixed clock, as in Unity. Nothing reads the wall clock.
namespace UnityEngine
{
    public static class Time
    {
        internal static double m_Time;
        internal static double m_FixedTime;
        internal static double m_Realtime; // the sum of the unscaled steps
        internal static double m_LevelLoadTime;
        internal static float m_DeltaTime;
        internal static float m_UnscaledDeltaTime;
        internal static int m_FrameCount;
        internal static bool m_InFixedStep;
        private static float m_TimeScale = 1f;

        public static float time
        {
            get { return (float)CurrentTime; }
        }

        public static float deltaTime
        {
            get { return m_InFixedStep ? fixedDeltaTime : m_DeltaTime; }
        }

        public static float unscaledDeltaTime
        {
            get { return m_UnscaledDeltaTime; }
        }

        public static float fixedDeltaTime
        {
            get { return 0.02f; }
        }

        public static float timeScale
        {
            get { return m_TimeScale; }
            set { m_TimeScale = value; }
        }

        public static int frameCount
        {
            get { return m_FrameCount; }
        }

        public static float timeSinceLevelLoad
        {
            get { return (float)(m_Time - m_LevelLoadTime); }
        }

        internal static double CurrentTime
        {
            get { return m_InFixedStep ? m_FixedTime : m_Time; }
        }

        internal static void Advance(float seconds)
        {
            m_UnscaledDeltaTime = seconds;
            m_DeltaTime = seconds * m_TimeScale;
            m_Realtime += seconds;
            m_Time += m_DeltaTime;
            m_FrameCount++;
        }

        internal static void Reset()
        {
            m_Time = 0;
            m_FixedTime = 0;
            m_Realtime = 0;
            m_LevelLoadTime = 0;
            m_DeltaTime = 0f;
            m_UnscaledDeltaTime = 0f;
            m_FrameCount = 0;
            m_InFixedStep = false;
            m_TimeScale = 1f;
        }
    }
}

// Stands in for Unity's UnityEngine.Time: the clocks advanced by the frame loop (EngineLoop.Tick).
namespace UnityEngine
{
    public sealed class Time
    {
        private static float mTimeScale = 1f;

        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        /// <summary>
        /// Advances only by the frame deltas passed to Advance, where in Unity it is wall-clock
        /// time.
        /// </summary>
        public static float realtimeSinceStartup { get; private set; }
        internal static int frameCount { get; private set; }
        public static float timeScale
        {
            get { return mTimeScale; }
            set { mTimeScale = value < 0f ? 0f : value; }
        }

        internal static void Advance(float deltaSeconds)
        {
            frameCount++;
            unscaledDeltaTime = deltaSeconds;
            deltaTime = deltaSeconds * mTimeScale;
            unscaledTime += deltaSeconds;
            realtimeSinceStartup += deltaSeconds;
            time += deltaTime;
        }
    }
}

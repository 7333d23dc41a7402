// Stand-in for Unity's UnityEngine.Screen and Resolution: a 1920x1080 desktop display at 96 dpi. SetResolution changes
// the game's screen size (width, height); currentResolution stays the display's own, the one resolution offered.
namespace UnityEngine
{
    public struct Resolution
    {
        public int width { get; internal set; }
        public int height { get; internal set; }
    }

    public static class Screen
    {
        private const int DisplayWidth = 1920;
        private const int DisplayHeight = 1080;

        private static int screenWidth = DisplayWidth;
        private static int screenHeight = DisplayHeight;

        public static int width
        {
            get { return screenWidth; }
        }

        public static int height
        {
            get { return screenHeight; }
        }

        public static float dpi
        {
            get { return 96f; }
        }

        public static Resolution currentResolution
        {
            get { return new Resolution { width = DisplayWidth, height = DisplayHeight }; }
        }

        public static Resolution[] resolutions
        {
            get { return new[] { currentResolution }; }
        }

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            screenWidth = width;
            screenHeight = height;
        }

        internal static void Reset()
        {
            screenWidth = DisplayWidth;
            screenHeight = DisplayHeight;
        }
    }
}

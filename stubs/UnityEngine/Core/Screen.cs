// Stand-in for Unity's UnityEngine.Screen and Resolution: a 1920x1080 desktop display at 96 dpi. SetResolution changes
// the game's screen size (width, height); currentResolution stays the display's own.
using System.Globalization;

namespace UnityEngine
{
    public struct Resolution
    {
        public int width { get; set; }
        public int height { get; set; }
        public int refreshRate { get; set; }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0} x {1} @ {2}Hz", width, height, refreshRate);
        }
    }

    public static class Screen
    {
        private const int DisplayWidth = 1920;
        private const int DisplayHeight = 1080;

        private static int screenWidth = DisplayWidth;
        private static int screenHeight = DisplayHeight;
        private static bool isFullScreen = true;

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

        public static bool fullScreen
        {
            get { return isFullScreen; }
            set { isFullScreen = value; }
        }

        public static Resolution currentResolution
        {
            get { return new Resolution { width = DisplayWidth, height = DisplayHeight, refreshRate = 60 }; }
        }

        public static Resolution[] resolutions
        {
            get
            {
                return new[]
                {
                    new Resolution { width = 1280, height = 720, refreshRate = 60 },
                    new Resolution { width = 1600, height = 900, refreshRate = 60 },
                    new Resolution { width = DisplayWidth, height = DisplayHeight, refreshRate = 60 }
                };
            }
        }

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            screenWidth = width;
            screenHeight = height;
            isFullScreen = fullscreen;
        }

        internal static void Reset()
        {
            screenWidth = DisplayWidth;
            screenHeight = DisplayHeight;
            isFullScreen = true;
        }
    }
}

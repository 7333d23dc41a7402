// Stand-in for Unity's UnityEngine.Application (with RuntimePlatform and SystemLanguage): a desktop player, not the
// editor, not mobile; identifier is the stand-in's bundle id (it ends in neither "free" nor "mac"); persistentDataPath
// is a folder named after it under the user's local application data, unless Host.PersistentDataPath points elsewhere.
// Quit() sends OnApplicationQuit once and sets Host.QuitRequested; LoadLevel/loadedLevelName are the obsolete spellings
// of SceneManager.LoadScene and the active scene's name.
using System;
using System.IO;
using UnityEngine.SceneManagement;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
        LinuxEditor = 16,
        WebGLPlayer = 17
    }

    public enum SystemLanguage
    {
        Afrikaans = 0,
        Arabic = 1,
        Basque = 2,
        Belarusian = 3,
        Bulgarian = 4,
        Catalan = 5,
        Chinese = 6,
        Czech = 7,
        Danish = 8,
        Dutch = 9,
        English = 10,
        Estonian = 11,
        Faroese = 12,
        Finnish = 13,
        French = 14,
        German = 15,
        Greek = 16,
        Hebrew = 17,
        Hungarian = 18,
        Icelandic = 19,
        Indonesian = 20,
        Italian = 21,
        Japanese = 22,
        Korean = 23,
        Latvian = 24,
        Lithuanian = 25,
        Norwegian = 26,
        Polish = 27,
        Portuguese = 28,
        Romanian = 29,
        Russian = 30,
        SerboCroatian = 31,
        Slovak = 32,
        Slovenian = 33,
        Spanish = 34,
        Swedish = 35,
        Thai = 36,
        Turkish = 37,
        Ukrainian = 38,
        Vietnamese = 39,
        ChineseSimplified = 40,
        ChineseTraditional = 41,
        Unknown = 42
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        // Every message the game logs (the stand-in's Debug raises it).
        public static event LogCallback logMessageReceived;

        private static int frameRate = -1;

        public static string identifier
        {
            get { return "com.standin.villagedefence"; }
        }

        public static bool isEditor
        {
            get { return false; }
        }

        public static bool isMobilePlatform
        {
            get { return false; }
        }

        public static bool isPlaying
        {
            get { return true; }
        }

        public static RuntimePlatform platform
        {
            get
            {
                if (OperatingSystem.IsWindows())
                {
                    return RuntimePlatform.WindowsPlayer;
                }
                return OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;
            }
        }

        public static SystemLanguage systemLanguage
        {
            get { return SystemLanguage.English; }
        }

        public static int targetFrameRate
        {
            get { return frameRate; }
            set { frameRate = value; }
        }

        public static string persistentDataPath
        {
            get
            {
                string path = Host.PersistentDataPath;
                if (string.IsNullOrEmpty(path))
                {
                    string root = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                    if (string.IsNullOrEmpty(root))
                    {
                        root = Path.GetTempPath();
                    }
                    path = Path.Combine(root, identifier);
                }
                Directory.CreateDirectory(path);
                return path;
            }
        }

        // The StreamingAssets folder beside the Resources folder.
        public static string streamingAssetsPath
        {
            get
            {
                string resources = Host.ResourcesPath.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                return Path.Combine(Path.GetDirectoryName(resources) ?? resources, "StreamingAssets");
            }
        }

        public static string loadedLevelName
        {
            get { return SceneManager.GetActiveScene().name; }
        }

        public static void LoadLevel(string name)
        {
            SceneManager.LoadScene(name);
        }

        public static void Quit()
        {
            if (World.quitSent)
            {
                return;
            }
            World.quitSent = true;
            World.SendApplicationMessage(m => m.OnApplicationQuit, null);
        }

        internal static void RaiseLog(string condition, string stackTrace, LogType type)
        {
            LogCallback handler = logMessageReceived;
            if (handler != null)
            {
                handler(condition, stackTrace, type);
            }
        }

        internal static void Reset()
        {
            frameRate = -1;
        }
    }
}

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
        OSXPlayer = 1,
        WindowsPlayer = 2,
        Android = 11,
        LinuxPlayer = 13
    }

    public enum SystemLanguage
    {
        Arabic = 1,
        English = 10,
        French = 14,
        German = 15,
        Indonesian = 20,
        Italian = 21,
        Korean = 23,
        Polish = 27,
        Portuguese = 28,
        Russian = 30,
        Spanish = 34,
        Thai = 36,
        Turkish = 37,
        Vietnamese = 39,
        ChineseSimplified = 40,
        ChineseTraditional = 41
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        // Every message the game logs (the stand-in's Debug raises it).
        public static event LogCallback logMessageReceived;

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

        public static int targetFrameRate { get; set; }

        public static string persistentDataPath
        {
            get
            {
                string path = Host.PersistentDataPath;
                if (string.IsNullOrEmpty(path))
                {
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), identifier);
                }
                Directory.CreateDirectory(path);
                return path;
            }
        }

        // The StreamingAssets folder beside the Resources folder.
        public static string streamingAssetsPath
        {
            get { return Path.Combine(AppContext.BaseDirectory, "StreamingAssets"); }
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
            logMessageReceived?.Invoke(condition, stackTrace, type);
        }
    }
}

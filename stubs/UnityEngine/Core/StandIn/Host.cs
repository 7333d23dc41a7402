// The stand-in engine's one entry for the host program and the tests (no Unity counterpart: in Unity the player does
// this): where Resources are read from, loading a scene, stepping frames, and resetting everything between tests.
using System;
using System.IO;

namespace UnityEngine.StandIn
{
    public static class Host
    {
        private const float FrameTime = 1f / 30f;

        // The folder Resources.Load and the scenes read from: Resources beside the program.
        public static string ResourcesPath
        {
            get { return Path.Combine(AppContext.BaseDirectory, "Resources"); }
        }

        // Where Application.persistentDataPath points when set (tests use a temporary folder).
        public static string PersistentDataPath { get; set; }

        // Set once Application.Quit() was called.
        public static bool QuitRequested
        {
            get { return World.quitSent; }
        }

        // The same as SceneManager.LoadScene: destroys every object not kept by DontDestroyOnLoad, then builds
        // Resources/Scenes/<name>.json.
        public static void LoadScene(string name)
        {
            World.LoadScene(name);
        }

        // One frame of 1/30 s.
        public static void Step()
        {
            World.Step(FrameTime);
        }

        // Sends OnApplicationPause(paused) to the active objects, as a player does when the app is sent away or back.
        public static void SendApplicationPause(bool paused)
        {
            World.SendApplicationMessage(m => m.OnApplicationPause, paused);
        }

        // For Resources.Load of asset types other stand-ins own: loader(path) gives the asset (or null).
        public static void RegisterAssetLoader(Type baseType, Func<string, Object> loader)
        {
            Resources.RegisterLoader(baseType, loader);
        }

        // For tests: destroys every object (DontDestroyOnLoad ones too) and the loaded assets, clears the pending starts,
        // coroutines, Invokes and destroys, sets Time back to 0, clears Input, reseeds Random and forgets Quit.
        // PersistentDataPath is kept.
        public static void Reset()
        {
            World.Reset();
            Resources.ClearCache();
            Time.Reset();
            Input.Reset();
            Random.InitState(Random.DefaultSeed);
            Screen.Reset();
            Debug.Reset();
        }
    }
}

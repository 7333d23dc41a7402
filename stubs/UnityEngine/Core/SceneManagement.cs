// Stand-in for Unity's UnityEngine.SceneManagement: one scene at a time, built from the placeholder file
// Resources/Scenes/<name>.json by the stand-in (see UnityEngine.StandIn.SceneLoader). LoadScene destroys every object
// not kept by DontDestroyOnLoad and builds the named scene; called inside a frame it happens at the end of that frame.
using System.Collections.Generic;
using UnityEngine.StandIn;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single = 0,
        Additive = 1
    }

    public struct Scene
    {
        private readonly string sceneName;

        internal Scene(string name)
        {
            sceneName = name;
        }

        public string name
        {
            get { return sceneName ?? string.Empty; }
        }

        public int buildIndex
        {
            get { return IsValid() ? 0 : -1; }
        }

        public bool isLoaded
        {
            get { return IsValid() && sceneName == World.activeSceneName; }
        }

        public bool IsValid()
        {
            return !string.IsNullOrEmpty(sceneName);
        }

        public int rootCount
        {
            get { return GetRootGameObjects().Length; }
        }

        // The scene's root objects (those kept by DontDestroyOnLoad are not the scene's).
        public GameObject[] GetRootGameObjects()
        {
            List<GameObject> result = new List<GameObject>();
            if (isLoaded)
            {
                foreach (GameObject go in World.Roots)
                {
                    if (!go.m_DontDestroyOnLoad)
                    {
                        result.Add(go);
                    }
                }
            }
            return result.ToArray();
        }

        public override string ToString()
        {
            return name;
        }
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene()
        {
            return new Scene(World.activeSceneName);
        }

        public static void LoadScene(string sceneName)
        {
            World.LoadScene(sceneName);
        }

        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            World.LoadScene(sceneName);
        }
    }
}

// Stand-in for Unity's UnityEngine.SceneManagement: one scene at a time, built from the placeholder file
// Resources/Scenes/<name>.json by the stand-in (see UnityEngine.StandIn.SceneLoader). LoadScene destroys every object
// not kept by DontDestroyOnLoad and builds the named scene; called inside a frame it happens at the end of that frame.
using UnityEngine.StandIn;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal Scene(string name)
        {
            this.name = name;
        }

        public string name { get; }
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
    }
}

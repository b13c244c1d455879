// Stand-in for Unity's UnityEngine.SceneManagement: the active scene, LoadScene (applied by Engine
// at the end of the frame) and the sceneLoaded event, raised after the new scene's Awake/OnEnable.
using System;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single
    }

    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static Scene active;

        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene()
        {
            return active;
        }

        public static void LoadScene(string sceneName)
        {
            Engine.pendingScene = sceneName;
        }

        internal static void SetActive(string sceneName)
        {
            active = new Scene { name = sceneName };
        }

        internal static void Loaded()
        {
            sceneLoaded?.Invoke(active, LoadSceneMode.Single);
        }

        internal static void Reset()
        {
            active = new Scene();
            sceneLoaded = null;
        }
    }
}

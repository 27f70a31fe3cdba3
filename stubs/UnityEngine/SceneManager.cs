/*
 * Stand-in for the Unity engine: scene loading. LoadScene takes effect at the end of the frame:
 * every object not kept by DontDestroyOnLoad goes, the scene becomes active, and sceneLoaded lets
 * the host build the scene's objects.
 */
using System;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static string active = "";
        static string pending;

        public static event Action<Scene> sceneLoaded;

        public static void LoadScene(string sceneName)
        {
            pending = sceneName;
        }

        public static Scene GetActiveScene()
        {
            return new Scene { name = active };
        }

        internal static void Complete()
        {
            if (pending == null)
            {
                return;
            }
            active = pending;
            pending = null;
            foreach (GameObject go in Engine.objects.Where(o => o.transform.parent == null && !o.keep).ToList())
            {
                Engine.Remove(go);
            }
            Debug.Log("Scene loaded: " + active);
            sceneLoaded?.Invoke(GetActiveScene());
        }

        internal static void Reset()
        {
            active = "";
            pending = null;
            sceneLoaded = null;
        }
    }
}

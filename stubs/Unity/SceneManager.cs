// Stand-in for the Unity engine (UnityEngine.SceneManagement): a scene is a name and its root objects.
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        readonly string sceneName;

        internal Scene(string name, int buildIndex)
        {
            sceneName = name;
            this.buildIndex = buildIndex;
        }

        public string name => sceneName;
        public int buildIndex { get; }
        public bool isLoaded => sceneName != null;

        public bool IsValid() => sceneName != null;

        public GameObject[] GetRootGameObjects() => EngineLoop.roots.Where(g => !g.dontDestroyOnLoad).ToArray();
    }

    // Loading a scene happens at the end of the frame, as in Unity: the old root objects are destroyed except those kept
    // with DontDestroyOnLoad. A scene has no content of its own here.
    public static class SceneManager
    {
        // The scene the program starts in: the main scene, named as the game loads it (EnumSceneType.MainScene).
        public const string FirstSceneName = "MainScene";

        static Scene active = new Scene(FirstSceneName, 0);
        static Scene? pending;

        public static Scene GetActiveScene() => active;

        public static void LoadScene(string sceneName)
        {
            pending = new Scene(sceneName, -1);
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            pending = new Scene("Scene" + sceneBuildIndex, sceneBuildIndex);
        }

        internal static void FinishLoad()
        {
            if (pending == null)
            {
                return;
            }
            Scene old = active;
            active = pending.Value;
            pending = null;
            foreach (GameObject root in old.GetRootGameObjects())
            {
                EngineLoop.DestroyNow(root);
            }
        }

        internal static void Reset()
        {
            active = new Scene(FirstSceneName, 0);
            pending = null;
        }
    }
}

// Stand-in for UnityEngine.SceneManagement: scenes are not written, so any scene name loads an empty scene.
namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public struct Scene
    {
        readonly string m_Name;
        internal Scene(string name) { m_Name = name; }
        public string name { get { return m_Name; } }
    }

    public static class SceneManager
    {
        // The app's first scene is "Main" (QuitGameCommand goes back to it).
        static Scene s_Active = new Scene("Main");

        static SceneManager() { EngineHost.Resetting += () => s_Active = new Scene("Main"); }

        public static Scene GetActiveScene() { return s_Active; }

        // As in Unity, the scene changes in the next frame.
        public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }
        public static void LoadScene(string sceneName, LoadSceneMode mode) { new SceneLoad(sceneName, mode); }
        public static AsyncOperation LoadSceneAsync(string sceneName) { return LoadSceneAsync(sceneName, LoadSceneMode.Single); }
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode) { return new SceneLoad(sceneName, mode); }

        // Single: every root object not kept by DontDestroyOnLoad goes and the new scene is active; Additive adds nothing.
        sealed class SceneLoad : AsyncOperation
        {
            readonly string m_Name;
            readonly LoadSceneMode m_Mode;
            readonly int m_Frame = Time.frameCount;

            public SceneLoad(string name, LoadSceneMode mode) { m_Name = name; m_Mode = mode; }

            protected internal override void Poll()
            {
                if (Time.frameCount <= m_Frame) return;
                if (m_Mode == LoadSceneMode.Single)
                {
                    EngineHost.DestroySceneObjects();
                    s_Active = new Scene(m_Name);
                }
                SetDone();
            }
        }
    }
}

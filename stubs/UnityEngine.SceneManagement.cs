// Stand-in for the Unity engine, namespace UnityEngine.SceneManagement. The scenes themselves are
// registered by the host (Engine.AddScene); a load happens at the end of the frame.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.RequestLoad(sceneName, null);
        public static void LoadScene(int sceneBuildIndex) => LoadScene(Engine.SceneAt(sceneBuildIndex));

        // Loading is instant here: progress stands at 0.9 until allowSceneActivation lets it finish.
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            var op = new AsyncOperation { progress = 0.9f };
            Engine.RequestLoad(sceneName, op);
            return op;
        }

        // One scene is loaded at a time.
        public static Scene GetSceneAt(int index) => new Scene { name = Engine.sceneName };
    }
}

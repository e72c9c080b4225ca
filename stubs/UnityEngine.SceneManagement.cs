// Stand-in for Unity's scene manager (namespace UnityEngine.SceneManagement). Loading a scene empties
// it and makes it the active one; the host then creates the objects that the scene would hold.
// Time.timeScale and the prefs survive a load, as in Unity.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static Scene active;

        public static Scene GetActiveScene() => active;

        public static void LoadScene(string sceneName)
        {
            EngineLoop.objects.Clear();
            EngineLoop.invokes.Clear();
            active = new Scene { name = sceneName };
        }
    }
}

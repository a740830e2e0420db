// Stand-in for UnityEngine.SceneManagement: the scenes are the host's, registered with Engine by build index.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // As in Unity, the load happens at the end of the current frame.
        public static void LoadScene(int sceneBuildIndex) => Engine.RequestLoad(sceneBuildIndex);
    }
}

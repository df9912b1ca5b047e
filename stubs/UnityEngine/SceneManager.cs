// Stand-in for the Unity engine: a scene load asked for takes effect at the end of the frame.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static void LoadScene(string name) => Engine.nextScene = name;
}

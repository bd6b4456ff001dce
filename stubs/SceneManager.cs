// Stand-in for Unity's SceneManager, not the real thing.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static void LoadScene(string name)
    {
        Player.objects.Clear();
        Player.routines.Clear();
        // Loads at once; Unity loads on the next frame.
        Player.scenes[name]();
    }
}

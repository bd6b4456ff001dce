/*
 * Waits two seconds after the scene starts, then loads the Game scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadScene : MonoBehaviour
{
    private void Start()
    {
        Invoke("LoadNextScene", 2f);
    }

    private void LoadNextScene()
    {
        SceneManager.LoadScene("Game");
    }
}

/*
 * Button handlers that reload the Start scene, quit the application, or hide this object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Reload : MonoBehaviour
{
    public void RestartGame()
    {
        SceneManager.LoadScene("Start");
    }

    public void ExitGame()
    {
        Application.Quit();
    }

    public void ExitCanvas()
    {
        gameObject.SetActive(false);
    }
}

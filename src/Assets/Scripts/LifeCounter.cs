/*
 * Tracks five lives. DecreaseLife only lowers the count, and Update turns that count into visuals
 * by hiding one life icon per lost life and showing the game-over canvas at zero.
 */
using UnityEngine;

public class LifeCounter : MonoBehaviour
{
    public GameObject life1;
    public GameObject life2;
    public GameObject life3;
    public GameObject life4;
    public GameObject life5;
    public GameObject gameOverCanvas;

    int totalLives = 5;

    // Update is called once per frame
    void Update()
    {
        // Only the icon for the current count is hidden each frame.
        if(totalLives == 4)
        {
            life5.SetActive(false);
        }
        if (totalLives == 3)
        {
            life4.SetActive(false);
        }
        if (totalLives == 2)
        {
            life3.SetActive(false);
        }
        if (totalLives == 1)
        {
            life2.SetActive(false);
        }
        if (totalLives == 0)
        {
            life1.SetActive(false);

            gameOverCanvas.SetActive(true);
            return;
        }
    }

    public void DecreaseLife()
    {
        totalLives--;
    }
}

using UnityEngine;

public class ExitManager : MonoBehaviour
{
    public GameObject exitCanvas;
    // Update is called once per frame
    void Update()
    {
        // Escape only shows the canvas; nothing here hides it again.
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            exitCanvas.SetActive(true);
        }
    }
}

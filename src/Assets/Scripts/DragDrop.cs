/*
 * Lets the player drag a trash item with the mouse and destroys it once it falls below y = -10.
 * wasTouched stays true after release, so Trashcan only judges handled items.
 */
using UnityEngine;

public class DragDrop : MonoBehaviour
{
    public bool isDragged = false;
    public bool wasTouched = false;

    // Update is called once per frame
    void Update()
    {
        if(isDragged)
        {
            Vector2 difference = Camera.main.ScreenToWorldPoint(Input.mousePosition) - transform.position;
            transform.Translate(difference);
        }
        if(transform.position.y < -10)
        {
            Destroy(gameObject);
        }
    }

    private void OnMouseDown()
    {
        isDragged = true;
        wasTouched = true;
    }

    private void OnMouseUp()
    {
        isDragged = false;
    }
}

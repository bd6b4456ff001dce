/*
 * Removes a trash item that the player has touched and released inside this can. An item whose tag
 * differs from the can's tag also costs one life.
 */
using UnityEngine;

public class Trashcan : MonoBehaviour
{
    public LifeCounter lifeCounter;

    private void OnTriggerStay2D(Collider2D collision)
    {
        if(collision.gameObject.GetComponent<DragDrop>().isDragged == false && collision.gameObject.GetComponent<DragDrop>().wasTouched == true)
        {
            if(gameObject.tag == collision.gameObject.tag)
            {
                Destroy(collision.gameObject);
            }
            else
            {
                Destroy(collision.gameObject);
                lifeCounter.DecreaseLife();
            }
        }
    }
}

/*
 * Once StartThrowing is called, spawns a random kind of trash at this object's position every two
 * seconds. Each item is launched leftward with a random force and given a random gravity scale.
 * The loop runs while isThrowingTrash is true.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TrashThrow : MonoBehaviour
{
    public GameObject trash_paper;
    public GameObject trash_bio;
    public GameObject trash_glass;
    public GameObject trash_plastic;
    public int throwDistance;
    public float throwSpeed;
    public bool isThrowingTrash = true;

    public void StartThrowing()
    {
        StartCoroutine("ThrowTrash");
    }

    IEnumerator ThrowTrash()
    {
        while(isThrowingTrash)
        {
            // The integer Random.Range excludes its upper bound, so the force is 100, 200, 300 or
            // 400.
            throwDistance = Random.Range(1, 5) * 100;
            // The float range includes both ends; a larger gravity scale makes the item fall
            // faster.
            throwSpeed = Random.Range(0.5f, 3f);
            // This gives 1 to 4, one value per trash kind, so every case can occur.
            switch (Random.Range(1, 5))
            {
                case 1:
                    GameObject paper = Instantiate(trash_paper);
                    paper.transform.position = gameObject.transform.position;
                    // Negating transform.right pushes the item to this object's left; with a
                    // distance of 300, the force is 300 along that direction.
                    paper.GetComponent<Rigidbody2D>().AddForce(transform.right * throwDistance * -1);
                    paper.GetComponent<Rigidbody2D>().gravityScale = throwSpeed;
                    break;
                case 2:
                    GameObject bio = Instantiate(trash_bio);
                    bio.transform.position = gameObject.transform.position;
                    bio.GetComponent<Rigidbody2D>().AddForce(transform.right * throwDistance * -1);
                    bio.GetComponent<Rigidbody2D>().gravityScale = throwSpeed;
                    break;
                case 3:
                    GameObject glass = Instantiate(trash_glass);
                    glass.transform.position = gameObject.transform.position;
                    glass.GetComponent<Rigidbody2D>().AddForce(transform.right * throwDistance * -1);
                    glass.GetComponent<Rigidbody2D>().gravityScale = throwSpeed;
                    break;
                case 4:
                    GameObject plastic = Instantiate(trash_plastic);
                    plastic.transform.position = gameObject.transform.position;
                    plastic.GetComponent<Rigidbody2D>().AddForce(transform.right * throwDistance * -1);
                    plastic.GetComponent<Rigidbody2D>().gravityScale = throwSpeed;
                    break;
            }

            yield return new WaitForSeconds(2f);
        }
    }
}

/*
 * Activates the assigned Spike object when an object tagged player or whiteplayer collides with
 * this one.
 */
using UnityEngine;

public class appearingSpike : MonoBehaviour
{
    public GameObject cube;
    public GameObject Spike;

    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.transform.CompareTag("player") || col.transform.CompareTag("whiteplayer"))
        {
            Spike.SetActive(true);
        }
    }
}

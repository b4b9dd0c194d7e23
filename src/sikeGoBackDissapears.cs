/*
 * Hides the assigned text object when an object tagged player or whiteplayer collides with this
 * one.
 */
using UnityEngine;

public class sikeGoBackDissapears : MonoBehaviour
{
    public GameObject cube;
    public GameObject text;
    

    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.transform.CompareTag("player") || col.transform.CompareTag("whiteplayer"))
        {
            text.SetActive(false);
        }
    }
}

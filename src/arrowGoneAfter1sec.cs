/*
 * Hides the assigned arrow 0.1 real seconds after an object tagged player or whiteplayer collides
 * with this one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class arrowGoneAfter1sec : MonoBehaviour
{
    public GameObject cube;
    public GameObject arrow;

    public void DestroylatformWithSpring()
    {
        StartCoroutine(HideArrow());
    }

    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.transform.CompareTag("player") || col.transform.CompareTag("whiteplayer"))
        {
            DestroylatformWithSpring();
        }
    }

    IEnumerator HideArrow()
    {
        // The wait uses real time, so it still ends while timeScale is 0 or 0.3.
        yield return new WaitForSecondsRealtime(0.1f);

        arrow.SetActive(false);
    }
}

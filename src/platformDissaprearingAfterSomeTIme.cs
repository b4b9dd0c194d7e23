/*
 * Deactivates the assigned Platform waitForTime seconds after an object tagged player collides
 * with this one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class platformDissaprearingAfterSomeTIme : MonoBehaviour
{
    public float waitForTime = 0.5f;
    public GameObject cube;
    public GameObject Platform;

    public void DestroylatformWithSpring()
    {
        StartCoroutine(DestroyPlatform());
    }

    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.transform.CompareTag("player"))
        {
            DestroylatformWithSpring();
        }
    }

    IEnumerator DestroyPlatform()
    {
        // The wait uses real time, so the default 0.5 lasts half a real second even in slow
        // motion. Each collision starts another coroutine.
        yield return new WaitForSecondsRealtime(waitForTime);

        Platform.SetActive(false);
    }
}

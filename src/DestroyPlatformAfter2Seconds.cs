/*
 * When an object tagged player or whiteplayer collides with it, waits two seconds and then
 * deactivates the assigned platform. The wait uses real time, so it finishes even while
 * Time.timeScale is zero.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DestroyPlatformAfter2Seconds : MonoBehaviour
{
    public GameObject cube; 
    public GameObject Platform;

    public void DestroylatformWithSpring()
    {
        StartCoroutine(DestroyPlatform());
    }
    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.transform.CompareTag("player") || col.transform.CompareTag("whiteplayer"))
        {
            DestroylatformWithSpring();
        }
    }
    IEnumerator DestroyPlatform()
    {
        yield return new WaitForSecondsRealtime(2f);
        Platform.SetActive(false);
    }
}

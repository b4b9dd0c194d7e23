/*
 * Shows a text and an arrow when the player touches it, then hides both after waitForTime seconds
 * of real time. The collision only sets a flag. The next Update starts the hide coroutine and
 * clears the flag, so each touch starts one timer.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DissapearingTExtAfterSomeTime : MonoBehaviour
{

    public GameObject cube;
    public GameObject text;
    public GameObject pointyArrow;
    private bool textIsActive;

    /// <summary>
    /// Unscaled seconds the text stays visible, 0.5 by default.
    /// </summary>
    public float waitForTime = 0.5f;

     public void DestroyTextAfterTime()
     {
        StartCoroutine(DestroyText());
     }

    public void Update()
    {
        if (textIsActive)
        {
            DestroyTextAfterTime();
            textIsActive = false;
        }
    }

    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.transform.CompareTag("player"))  
        {
            text.SetActive(true);
            textIsActive = true;
            pointyArrow.SetActive(true);
        }
    }

    IEnumerator DestroyText()
    {
        yield return new WaitForSecondsRealtime(waitForTime);
        text.SetActive(false);
        pointyArrow.SetActive(false);
    }
}

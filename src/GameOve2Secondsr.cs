/*
 * When an object tagged player or whiteplayer collides with it, destroys the cube object, freezes
 * game time and shows the game-over panel 0.8 seconds later. The wait uses real time, because a
 * scaled wait would never end while timeScale is zero.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameOve2Secondsr : MonoBehaviour
{
    public GameObject gameOver;
    private bool playerIsDead;
    public GameObject cube;

    public void playerDead()
    {
        if (playerIsDead)
        {
            StartCoroutine(setActivePanel());
        }       
    }

    public void OnCollisionEnter2D(Collision2D col)
    {
        if (col.transform.CompareTag("player") || col.transform.CompareTag("whiteplayer"))
        {
            playerIsDead = true;
            Destroy(cube.gameObject);
            Time.timeScale = 0;
            playerDead();
        }
    }

    IEnumerator setActivePanel()
    {
        yield return new WaitForSecondsRealtime(0.8f);
        gameOver.SetActive(true);
    }
}

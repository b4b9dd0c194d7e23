/*
 * Handles a death on touch by the player. It destroys the player object found by tag, spawns and
 * plays an explosion, and hides the fake-finish text and the restart button. It adds one to the
 * persistent death counter and shows the game-over panel 0.8 seconds of real time later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameOverLvl4 : MonoBehaviour
{
    public ParticleSystem explosion;
    public GameObject gameOver;
    private bool playerIsDead;
    public GameObject cube;
    public DeathCounter killZone;
    public GameObject FakeFinishText;
    public GameObject RForRestartButton;

    public void playerDead()
    {
        if (playerIsDead)
        {
            StartCoroutine(setActivePanel());
            createExplosion();
        }
    }
    void Update()
    {
        // Both are refreshed every frame, so the touch always destroys the current player instance
        // and updates the surviving counter.
        cube = GameObject.FindGameObjectWithTag("player");
        killZone = GameObject.FindGameObjectWithTag("deathCounter").GetComponent<DeathCounter>();
    }

    public void OnCollisionEnter2D(Collision2D col)
    {
        if (col.transform.CompareTag("player"))
        {
            Destroy(cube.gameObject);
            playerIsDead = true;
            // Time keeps running at normal speed so that the explosion and the panel delay can
            // play out.
            Time.timeScale = 1;
            playerDead();
            FakeFinishText.SetActive(false);

            RForRestartButton.SetActive(false);
            killZone.deathCounter++;
        }
    }

    IEnumerator setActivePanel()
    {
        // Spawns a separate explosion copy at this object's position before the delay;
        // createExplosion also plays the assigned system.
        Instantiate(explosion, transform.position, Quaternion.identity);
        yield return new WaitForSecondsRealtime(0.8f);
        gameOver.SetActive(true);
    }

    void createExplosion()
    {
        explosion.Play();
    }
}

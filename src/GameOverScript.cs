/*
 * Handles a death on touch by an object tagged player. It destroys the current player found by
 * tag, spawns and plays an explosion, and hides the restart button. It adds one to the persistent
 * death counter and shows the game-over panel after 0.8 seconds of real time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameOverScript : MonoBehaviour
{
    public ParticleSystem explosion;
    public GameObject gameOver;
    private bool playerIsDead;
    public GameObject cube;
    public DeathCounter killZone;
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
        // Looked up every frame so that the most recent player instance and the counter that
        // survives scene loads are the ones used.
        cube = GameObject.FindGameObjectWithTag("player");
        killZone = GameObject.FindGameObjectWithTag("deathCounter").GetComponent<DeathCounter>();
    }

    public void OnCollisionEnter2D(Collision2D col)
    {
        if (col.transform.CompareTag("player"))  
        {
            Destroy(cube.gameObject);
            playerIsDead = true;
            Time.timeScale = 1;
            playerDead();

            RForRestartButton.SetActive(false);
            killZone.deathCounter++;
        }
    }

    IEnumerator setActivePanel()
    {
        // The explosion copy appears immediately at this object's position, while the panel waits
        // on unscaled time.
        Instantiate(explosion, transform.position, Quaternion.identity);
        yield return new WaitForSecondsRealtime(0.8f);
        gameOver.SetActive(true);
    }
    void createExplosion()
    {
        explosion.Play();
    }

    

    
}

/*
 * Reloads the Level6part1 scene, either on the R key or through restartLvl6. A death is added to
 * the persistent counter only when an object tagged player still exists. Time scale is then
 * restored to normal.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class REstartLVl6FM : MonoBehaviour
{
    public DeathCounter killZone;
    public GameObject currentPlayer;

    private void Update()
    {
        killZone = GameObject.FindGameObjectWithTag("deathCounter").GetComponent<DeathCounter>();
        currentPlayer = GameObject.FindGameObjectWithTag("player");

        if (Input.GetKeyDown(KeyCode.R))
        {
            if (currentPlayer == null)
            {
                SceneManager.LoadScene("Level6part1");
                // Time scale is global and survives the load, so it is reset here.
                Time.timeScale = 1f;
            }
            else
            {
                killZone.deathCounter++;
                SceneManager.LoadScene("Level6part1");
                Time.timeScale = 1f;
            }


        }
    }

    /// <summary>
    /// Uses the player and counter found in the latest Update and does not search again.
    /// </summary>
    public void restartLvl6()
    {
        if (currentPlayer == null)
        {
            SceneManager.LoadScene("Level6part1");
            Time.timeScale = 1f;
        }
        else
        {
            killZone.deathCounter++;
            SceneManager.LoadScene("Level6part1");
            Time.timeScale = 1f;
        }
    }
}

/*
 * Restarts by reloading the "Level8" scene, either on R or through restartLvl8. One death is added
 * when a "player"-tagged object still exists. Time.timeScale is then set back to 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class RestartLvl8 : MonoBehaviour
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
                SceneManager.LoadScene("Level8");
                Time.timeScale = 1f;
            }
            else
            {
                // Counted before the reload, and only when the player was still present on this
                // frame.
                killZone.deathCounter = killZone.deathCounter + 1;
                SceneManager.LoadScene("Level8");
                Time.timeScale = 1f;
            }
        }

    }

    /// <summary>
    /// Button path. It relies on the references that Update cached on its last frame.
    /// </summary>
    public void restartLvl8()
    {
        if (currentPlayer == null)
        {
            SceneManager.LoadScene("Level8");
            Time.timeScale = 1f;
        }
        else
        {
            killZone.deathCounter = killZone.deathCounter + 1;
            SceneManager.LoadScene("Level8");
            Time.timeScale = 1f;
        }

    }
}

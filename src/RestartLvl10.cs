/*
 * Restarts by reloading the "Level10" scene, either on R or through restartLvl10. The death count
 * goes up by one only when a "player"-tagged object still exists. Time.timeScale is then set to 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class RestartLvl10 : MonoBehaviour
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
                // LoadScene finishes on a later frame, so the timeScale line below still runs. The
                // setting also carries into the reloaded scene.
                SceneManager.LoadScene("Level10");
                Time.timeScale = 1f;
            }
            else
            {
                killZone.deathCounter = killZone.deathCounter + 1;
                SceneManager.LoadScene("Level10");
                Time.timeScale = 1f;
            }
        }

    }

    /// <summary>
    /// Button path. It uses killZone and currentPlayer as Update last stored them.
    /// </summary>
    public void restartLvl10()
    {
        if (currentPlayer == null)
        {
            SceneManager.LoadScene("Level10");
            Time.timeScale = 1f;
        }
        else
        {
            killZone.deathCounter = killZone.deathCounter + 1;
            SceneManager.LoadScene("Level10");
            Time.timeScale = 1f;
        }

    }
}

/*
 * Restarts by reloading the "Level7part2" scene, either on R or through restartLvl7. One death is
 * added only if a "player"-tagged object exists at that moment. Time.timeScale is then set back to
 * 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class RestartLvl7FM : MonoBehaviour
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
                // The scene load finishes on a later frame, so execution continues to the
                // timeScale line. That global value then applies to the reloaded scene.
                SceneManager.LoadScene("Level7part2");
                Time.timeScale = 1f;
            }
            else
            {
                killZone.deathCounter = killZone.deathCounter + 1;
                SceneManager.LoadScene("Level7part2");
                Time.timeScale = 1f;
            }
        }

    }

    /// <summary>
    /// Button path. It uses the killZone and currentPlayer values from the most recent Update.
    /// </summary>
    public void restartLvl7()
    {
        if (currentPlayer == null)
        {
            SceneManager.LoadScene("Level7part2");
            Time.timeScale = 1f;
        }
        else
        {
            killZone.deathCounter = killZone.deathCounter + 1;
            SceneManager.LoadScene("Level7part2");
            Time.timeScale = 1f;
        }

    }
}

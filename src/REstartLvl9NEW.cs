/*
 * Restarts the level when R is pressed or RestartLvl7 is called, finding the player by the
 * "whiteplayer" tag. Each restart spawns a new player prefab at the object tagged "Start", hides
 * the game-over panel, sets time back to normal speed and shows the restart hint. It also turns
 * Platform1 on and Spike off. Update re-finds the death counter and the player on every frame, and
 * the public method reads those stored references. A restart while the player still exists
 * destroys it and adds one death.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class REstartLvl9NEW : MonoBehaviour
{
    public GameObject GOpanel;
    public GameObject player;
    public Transform startPoint;
    public GameObject currentPlayer;
    public GameObject RForRestartButton;
    public DeathCounter killZone;
    public GameObject Platform1;
    public GameObject Platform2;
    public GameObject Spike;
    private void Update()
    {
        killZone = GameObject.FindGameObjectWithTag("deathCounter").GetComponent<DeathCounter>();
        // The tag "whiteplayer" has to match the spawned prefab; otherwise currentPlayer stays
        // null and no death is counted.
        currentPlayer = GameObject.FindGameObjectWithTag("whiteplayer");
        if (Input.GetKeyDown(KeyCode.R))
        {
            if (currentPlayer == null)
            {
                startPoint = GameObject.FindGameObjectWithTag("Start").transform;
                Instantiate(player, startPoint.position, Quaternion.identity);
                GOpanel.SetActive(false);
                Time.timeScale = 1f;
                RForRestartButton.SetActive(true);
                // Platform1 and Spike go back to their starting states so the next attempt begins
                // the same way.
                Platform1.SetActive(true);
                Spike.SetActive(false);
            }
            else
            {
                // One death is added only for a restart with a live player, before it is
                // destroyed.
                killZone.deathCounter = killZone.deathCounter + 1;
                Destroy(currentPlayer.gameObject);
                startPoint = GameObject.FindGameObjectWithTag("Start").transform;
                Instantiate(player, startPoint.position, Quaternion.identity);
                GOpanel.SetActive(false);
                Time.timeScale = 1f;
                RForRestartButton.SetActive(true);
                Platform1.SetActive(true);
                Spike.SetActive(false);
            }
        }

    }

    /// <summary>
    /// Button entry point with the same reset as the R key. It uses the currentPlayer value that
    /// Update cached.
    /// </summary>
    public void RestartLvl7()
    {
        if (currentPlayer == null)
        {
            startPoint = GameObject.FindGameObjectWithTag("Start").transform;
            Instantiate(player, startPoint.position, Quaternion.identity);
            GOpanel.SetActive(false);
            Time.timeScale = 1f;
            RForRestartButton.SetActive(true);
            Platform1.SetActive(true);
            Spike.SetActive(false);
        }
        else
        {
            killZone.deathCounter = killZone.deathCounter + 1;
            Destroy(currentPlayer.gameObject);
            startPoint = GameObject.FindGameObjectWithTag("Start").transform;
            Instantiate(player, startPoint.position, Quaternion.identity);
            GOpanel.SetActive(false);
            Time.timeScale = 1f;
            RForRestartButton.SetActive(true);
            Platform1.SetActive(true);
            Spike.SetActive(false);
        }

    }
}

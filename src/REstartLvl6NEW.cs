/*
 * Restarts the level when R is pressed or RestartLvl6 is called. It spawns a new player prefab at
 * the object tagged "Start", hides the game-over panel, sets Time.timeScale back to 1, shows the
 * restart hint and turns both spikes off. Update re-finds the death counter and the live
 * "player"-tagged object on every frame, and RestartLvl6 relies on those cached fields. A restart
 * with a live player destroys it and adds one death; with no player found, no death is added.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class REstartLvl6NEW : MonoBehaviour
{
    public GameObject GOpanel;
    public GameObject player;
    public Transform startPoint;
    public GameObject currentPlayer;
    public GameObject RForRestartButton;
    public DeathCounter killZone;
    public GameObject Spike1;
    public GameObject Spike2;
    private void Update()
    {
        killZone = GameObject.FindGameObjectWithTag("deathCounter").GetComponent<DeathCounter>();
        // Becomes null once no object with the "player" tag is left, which is how the code tells a
        // dead player from a live one.
        currentPlayer = GameObject.FindGameObjectWithTag("player");
        if (Input.GetKeyDown(KeyCode.R))
        {
            if (currentPlayer == null)
            {
                startPoint = GameObject.FindGameObjectWithTag("Start").transform;
                Instantiate(player, startPoint.position, Quaternion.identity);
                GOpanel.SetActive(false);
                Time.timeScale = 1f;
                RForRestartButton.SetActive(true);
                // Resets both spikes to inactive, so a new attempt starts with them hidden.
                Spike1.SetActive(false);
                Spike2.SetActive(false);
            }
            else
            {
                // A manual restart while alive costs a death, so the counter goes up here but not
                // in the null branch.
                killZone.deathCounter = killZone.deathCounter + 1;
                Destroy(currentPlayer.gameObject);
                startPoint = GameObject.FindGameObjectWithTag("Start").transform;
                Instantiate(player, startPoint.position, Quaternion.identity);
                GOpanel.SetActive(false);
                Time.timeScale = 1f;
                RForRestartButton.SetActive(true);
                Spike1.SetActive(false);
                Spike2.SetActive(false);
            }
        }

    }

    /// <summary>
    /// Same reset as the R key, for a UI button. It uses the references stored by the most recent
    /// Update.
    /// </summary>
    public void RestartLvl6()
    {
        if (currentPlayer == null)
        {
            startPoint = GameObject.FindGameObjectWithTag("Start").transform;
            Instantiate(player, startPoint.position, Quaternion.identity);
            GOpanel.SetActive(false);
            Time.timeScale = 1f;
            RForRestartButton.SetActive(true);
            Spike1.SetActive(false);
            Spike2.SetActive(false);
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
            Spike1.SetActive(false);
            Spike2.SetActive(false);
        }

    }
}

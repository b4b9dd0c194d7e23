/*
 * Restarts the level when R is pressed or RestartLvl5 is called. Either way it spawns a new player
 * from the prefab at the object tagged "Start", hides the game-over panel, sets time back to
 * normal speed and shows the restart hint. It also turns the three platforms back on and the two
 * spikes off. Update refreshes killZone and currentPlayer on every frame, and RestartLvl5 reads
 * those values, so the button path depends on Update having run in this scene. A restart with a
 * live player counts as a death; a restart after the player is gone does not.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class REstartLvl5NEW : MonoBehaviour
{
    public GameObject GOpanel;
    public GameObject player;
    public Transform startPoint;
    public GameObject currentPlayer;
    public GameObject RForRestartButton;
    public DeathCounter killZone;
    public GameObject Platform1;
    public GameObject Spike;
    public GameObject Platform2;
    public GameObject Spike2;
    public GameObject Platform3;
    private void Update()
    {
        // Looked up on every frame instead of once, so the field always points at whatever object
        // carries the "deathCounter" tag right now.
        killZone = GameObject.FindGameObjectWithTag("deathCounter").GetComponent<DeathCounter>();
        currentPlayer = GameObject.FindGameObjectWithTag("player");
        // GetKeyDown is true only on the frame the key goes down, so holding R restarts once
        // rather than every frame.
        if (Input.GetKeyDown(KeyCode.R))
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
                Platform2.SetActive(true);
                Spike2.SetActive(false);
                Platform3.SetActive(true);
            }
            else
            {
                // Only a restart with the player still alive adds a death here, because the null
                // branch above skips the increment.
                killZone.deathCounter = killZone.deathCounter + 1;
                // Destroy takes effect at the end of the frame, so for the rest of this frame the
                // old player and the new one both exist.
                Destroy(currentPlayer.gameObject);
                startPoint = GameObject.FindGameObjectWithTag("Start").transform;
                Instantiate(player, startPoint.position, Quaternion.identity);
                GOpanel.SetActive(false);
                Time.timeScale = 1f;
                RForRestartButton.SetActive(true);
                Platform1.SetActive(true);
                Spike.SetActive(false);
                Platform2.SetActive(true);
                Spike2.SetActive(false);
                Platform3.SetActive(true);
            }
        }

    }

    /// <summary>
    /// Runs the same reset as the R key, so a UI button can call it. currentPlayer is the value
    /// Update found on its last frame.
    /// </summary>
    public void RestartLvl5()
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
            Platform2.SetActive(true);
            Spike2.SetActive(false);
            Platform3.SetActive(true);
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
            Platform2.SetActive(true);
            Spike2.SetActive(false);
            Platform3.SetActive(true);
        }

    }
}

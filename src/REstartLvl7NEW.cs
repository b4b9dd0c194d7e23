/*
 * Restarts the level when R is pressed or RestartLvl7 is called. It spawns a new player prefab at
 * the object tagged "Start", hides the game-over panel, sets time back to normal speed and shows
 * the restart hint. It also sets all three platforms inactive. The platforms start each attempt
 * switched off, unlike the level-5 reset, which switches its platforms on. Update keeps killZone
 * and currentPlayer current on every frame, and the public method reads those fields. Restarting
 * while a live player exists destroys it and adds one death.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class REstartLvl7NEW : MonoBehaviour
{
    public GameObject GOpanel;
    public GameObject player;
    public Transform startPoint;
    public GameObject currentPlayer;
    public GameObject RForRestartButton;
    public DeathCounter killZone;
    public GameObject Platform1;
    public GameObject Platform2;
    public GameObject Platform3;
    private void Update()
    {
        // Re-fetched on every frame, so the counter reference is valid in each scene that has a
        // "deathCounter"-tagged object.
        killZone = GameObject.FindGameObjectWithTag("deathCounter").GetComponent<DeathCounter>();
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
                // All three platforms go back to inactive. If something else in the scene turns
                // them on during play, this undoes it for the next attempt.
                Platform1.SetActive(false);
                Platform2.SetActive(false);
                Platform3.SetActive(false);
            }
            else
            {
                // A restart while alive counts as one death; the branch for an already removed
                // player leaves the counter alone.
                killZone.deathCounter = killZone.deathCounter + 1;
                Destroy(currentPlayer.gameObject);
                startPoint = GameObject.FindGameObjectWithTag("Start").transform;
                Instantiate(player, startPoint.position, Quaternion.identity);
                GOpanel.SetActive(false);
                Time.timeScale = 1f;
                RForRestartButton.SetActive(true);
                Platform1.SetActive(false);
                Platform2.SetActive(false);
                Platform3.SetActive(false);
            }
        }

    }

    /// <summary>
    /// Mirrors the R-key reset so a UI button can trigger it. It depends on the currentPlayer value
    /// that Update cached.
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
            Platform1.SetActive(false);
            Platform2.SetActive(false);
            Platform3.SetActive(false);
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
            Platform1.SetActive(false);
            Platform2.SetActive(false);
            Platform3.SetActive(false);
        }

    }
}

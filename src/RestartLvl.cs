/*
 * Restarts the first level when R is pressed or restartLvl is called. Each restart spawns a new
 * player prefab at the object tagged "Start", turns spikeLvl1 off, hides the game-over panel, sets
 * Time.timeScale to 1 and shows the restart hint. Update refreshes killZone and currentPlayer on
 * every frame, and the public method uses those fields. A restart with a live "player" destroys it
 * and adds one death; with no player present, the death count is unchanged.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class RestartLvl : MonoBehaviour
{
    public GameObject GOpanel;
    public GameObject player;
    public Transform startPoint;
    public GameObject currentPlayer;
    public GameObject spikeLvl1;
    public GameObject RForRestartButton;
    public DeathCounter killZone;
    /// <summary>
    /// Time.timeScale carries over between scenes, so setting it here makes sure the level starts
    /// unpaused even if a previous scene left it at 0.
    /// </summary>
    void Start()
    {
        Time.timeScale = 1f;
    }
    private void Update()
    {
        killZone = GameObject.FindGameObjectWithTag("deathCounter").GetComponent<DeathCounter>();
        // Becomes null once no "player"-tagged object exists, for example after the player has
        // been destroyed.
        currentPlayer = GameObject.FindGameObjectWithTag("player");
        if (Input.GetKeyDown(KeyCode.R))
        {
            if (currentPlayer == null)
            {
                startPoint = GameObject.FindGameObjectWithTag("Start").transform;
                Instantiate(player, startPoint.position, Quaternion.identity);
                // The spike is hidden again, so each attempt starts without it.
                spikeLvl1.SetActive(false);
                GOpanel.SetActive(false);
                Time.timeScale = 1f;
                RForRestartButton.SetActive(true);
            }
            else
            {
                // A manual restart while alive counts as a death.
                killZone.deathCounter = killZone.deathCounter + 1;
                Destroy(currentPlayer.gameObject);
                startPoint = GameObject.FindGameObjectWithTag("Start").transform;
                Instantiate(player, startPoint.position, Quaternion.identity);
                spikeLvl1.SetActive(false);
                GOpanel.SetActive(false);
                Time.timeScale = 1f;
                RForRestartButton.SetActive(true);
            }
        }

    }

    /// <summary>
    /// Same reset as the R key, for a UI button. It depends on the values that Update cached.
    /// </summary>
    public void restartLvl()
    {
        if (currentPlayer == null)
        {
            startPoint = GameObject.FindGameObjectWithTag("Start").transform;
            Instantiate(player, startPoint.position, Quaternion.identity);
            spikeLvl1.SetActive(false);
            GOpanel.SetActive(false);
            Time.timeScale = 1f;
            RForRestartButton.SetActive(true);
        }
        else 
        {
            killZone.deathCounter = killZone.deathCounter + 1;
            Destroy(currentPlayer.gameObject);
            startPoint = GameObject.FindGameObjectWithTag("Start").transform;
            Instantiate(player, startPoint.position, Quaternion.identity);
            spikeLvl1.SetActive(false);
            GOpanel.SetActive(false);
            Time.timeScale = 1f;
            RForRestartButton.SetActive(true);
        }

    }
}

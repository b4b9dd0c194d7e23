/*
 * Restarts the second level when R is pressed or restartLvl2 is called. Each restart spawns a new
 * player prefab at the object tagged "Start", turns platform1 on and platform2 and platform3 off,
 * hides the game-over panel, sets time back to normal speed and shows the restart hint. Update
 * refreshes killZone and currentPlayer on every frame, and the public method reads those cached
 * fields. Restarting while a player exists destroys it and adds one death first.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class RestartLvl2 : MonoBehaviour
{
    public GameObject GOpanel;
    public GameObject player;
    public Transform startPoint;
    public GameObject currentPlayer;
    public GameObject platform1;
    public GameObject platform2;
    public GameObject platform3;
    public GameObject RForRestartButton;
    public DeathCounter killZone;
    private void Update()
    {
        killZone = GameObject.FindGameObjectWithTag("deathCounter").GetComponent<DeathCounter>();
        // Null after the player is gone, which selects the branch that does not add a death.
        currentPlayer = GameObject.FindGameObjectWithTag("player");
        if (Input.GetKeyDown(KeyCode.R))
        {
            if (currentPlayer == null)
            {
                startPoint = GameObject.FindGameObjectWithTag("Start").transform;
                Instantiate(player, startPoint.position, Quaternion.identity);
                // The three SetActive calls run in a different order in each branch, but they
                // always end with platform1 on and the other two off.
                platform3.SetActive(false);
                platform1.SetActive(true);
                platform2.SetActive(false);
                GOpanel.SetActive(false);
                Time.timeScale = 1f;
                RForRestartButton.SetActive(true);
            }
            else
            {
                // A restart with a live player counts as one death before that player is removed.
                killZone.deathCounter = killZone.deathCounter + 1;
                Destroy(currentPlayer.gameObject);
                startPoint = GameObject.FindGameObjectWithTag("Start").transform;
                Instantiate(player, startPoint.position, Quaternion.identity);
                platform3.SetActive(false);
                platform2.SetActive(false);
                platform1.SetActive(true);
                GOpanel.SetActive(false);
                Time.timeScale = 1f;
                RForRestartButton.SetActive(true);
            }
        }

    }

    /// <summary>
    /// Same platform reset as the R key, for a UI button. currentPlayer is whatever the last Update
    /// found.
    /// </summary>
    public void restartLvl2()
    {
        if (currentPlayer == null)
        {
            startPoint = GameObject.FindGameObjectWithTag("Start").transform;
            Instantiate(player, startPoint.position, Quaternion.identity);
            platform2.SetActive(false);
            platform3.SetActive(false);
            platform1.SetActive(true);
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
            platform2.SetActive(false);
            platform3.SetActive(false);
            platform1.SetActive(true);
            GOpanel.SetActive(false);
            Time.timeScale = 1f;
            RForRestartButton.SetActive(true);
        }
    }
}

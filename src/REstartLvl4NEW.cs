/*
 * Restarts level four in place on the R key or through restartLvl4. A living object tagged player
 * is counted as a death and destroyed before the player prefab is spawned at the object tagged
 * Start. The panel, time scale and restart button are then restored, and the flags return to their
 * starting state, with finishFlag hidden and fakeFlag shown.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class REstartLvl4NEW : MonoBehaviour
{

    public GameObject GOpanel;
    public GameObject player;
    public Transform startPoint;
    public GameObject currentPlayer;
    public GameObject RForRestartButton;
    public DeathCounter killZone;
    /// <summary>
    /// Hidden again on every restart.
    /// </summary>
    public GameObject finishFlag;
    /// <summary>
    /// Shown again on every restart.
    /// </summary>
    public GameObject fakeFlag;

    private void Update()
    {
        killZone = GameObject.FindGameObjectWithTag("deathCounter").GetComponent<DeathCounter>();
        // When no object tagged player exists, the restart adds no death and skips the destroy.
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
                // These two lines put the flags back as the level starts, so a flag swap made
                // before the restart does not carry over.
                finishFlag.SetActive(false);
                fakeFlag.SetActive(true);
            }
            else
            {
                killZone.deathCounter++;
                Destroy(currentPlayer.gameObject);
                startPoint = GameObject.FindGameObjectWithTag("Start").transform;
                Instantiate(player, startPoint.position, Quaternion.identity);
                GOpanel.SetActive(false);
                Time.timeScale = 1f;
                RForRestartButton.SetActive(true);
                finishFlag.SetActive(false);
                fakeFlag.SetActive(true);
            }
        }
    }
    /// <summary>
    /// Button entry point with the same steps as the R branch, using currentPlayer and killZone
    /// from the latest Update.
    /// </summary>
    public void restartLvl4()
    {
        if (currentPlayer == null)
        {
            startPoint = GameObject.FindGameObjectWithTag("Start").transform;
            Instantiate(player, startPoint.position, Quaternion.identity);
            GOpanel.SetActive(false);
            Time.timeScale = 1f;
            RForRestartButton.SetActive(true);
            finishFlag.SetActive(false);
            fakeFlag.SetActive(true);
        }
        else
        {
            killZone.deathCounter++;
            Destroy(currentPlayer.gameObject);
            startPoint = GameObject.FindGameObjectWithTag("Start").transform;
            Instantiate(player, startPoint.position, Quaternion.identity);
            GOpanel.SetActive(false);
            Time.timeScale = 1f;
            RForRestartButton.SetActive(true);
            finishFlag.SetActive(false);
            fakeFlag.SetActive(true);
        }
    }
}

/*
 * Restarts level three in place on the R key or through restartLvl3. An object tagged player that
 * is still present is counted as a death on the persistent counter and destroyed. The player
 * prefab is then spawned at the object tagged Start, the game-over panel is hidden, normal time
 * scale is restored and the restart button is shown. The level's props are also reset: all four
 * platforms are reactivated and the spike is hidden.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class REstartLvl3NEW : MonoBehaviour
{
    public GameObject GOpanel;
    public GameObject player;
    public Transform startPoint;
    public GameObject currentPlayer;
    public GameObject RForRestartButton;
    public DeathCounter killZone;
    /// <summary>
    /// Platforms set active again on every restart.
    /// </summary>
    public GameObject Platform1;
    public GameObject Platform2;
    public GameObject Platform3;
    public GameObject Platform4;
    /// <summary>
    /// Hidden again on every restart.
    /// </summary>
    public GameObject spike;
    
// Update is called once per frame

    private void Update()
    {
        killZone = GameObject.FindGameObjectWithTag("deathCounter").GetComponent<DeathCounter>();
        // Only an object tagged player counts; when none is found, the restart adds no death.
        currentPlayer = GameObject.FindGameObjectWithTag("player");
        if (Input.GetKeyDown(KeyCode.R))
        {
            if (currentPlayer == null)
            {
                startPoint = GameObject.FindGameObjectWithTag("Start").transform;
                // The spawn point is searched for at restart time, so the prefab always appears at
                // the current Start object.
                Instantiate(player, startPoint.position, Quaternion.identity);
                GOpanel.SetActive(false);
                Time.timeScale = 1f;
                RForRestartButton.SetActive(true);
                // These resets return the level to its starting layout whether or not a player was
                // alive.
                Platform1.SetActive(true);
                Platform2.SetActive(true);
                Platform3.SetActive(true);
                Platform4.SetActive(true);
                spike.SetActive(false);
            }
            else
            {
                // The death is added before the living player is removed, on the counter that
                // survives scene loads.
                killZone.deathCounter++;
                Destroy(currentPlayer.gameObject);
                startPoint = GameObject.FindGameObjectWithTag("Start").transform;
                Instantiate(player, startPoint.position, Quaternion.identity);
                GOpanel.SetActive(false);
                Time.timeScale = 1f;
                RForRestartButton.SetActive(true);
                Platform1.SetActive(true);
                Platform2.SetActive(true);
                Platform3.SetActive(true);
                Platform4.SetActive(true);
                spike.SetActive(false);
            }
            
        }
    }
    /// <summary>
    /// Button entry point repeating the R branch; it uses currentPlayer and killZone as found in
    /// the latest Update.
    /// </summary>
    public void restartLvl3()
    {
        if (currentPlayer == null)
        {
            startPoint = GameObject.FindGameObjectWithTag("Start").transform;
            Instantiate(player, startPoint.position, Quaternion.identity);
            GOpanel.SetActive(false);
            Time.timeScale = 1f;
            RForRestartButton.SetActive(true);
            Platform1.SetActive(true);
            Platform2.SetActive(true);
            Platform3.SetActive(true);
            Platform4.SetActive(true);
            spike.SetActive(false);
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
            Platform1.SetActive(true);
            Platform2.SetActive(true);
            Platform3.SetActive(true);
            Platform4.SetActive(true);
            spike.SetActive(false);
        }
    }
}

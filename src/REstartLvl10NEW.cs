/*
 * Restarts level ten in place, without reloading the scene, on the R key or through RestartLvl10.
 * It spawns the player prefab at the object tagged Start, hides the game-over panel, restores
 * normal time scale and shows the restart button again. An existing object tagged whiteplayer is
 * first counted as a death and destroyed. If none exists, no death is added.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class REstartLvl10NEW : MonoBehaviour
{

    public GameObject GOpanel;
    /// <summary>
    /// Prefab used for the new player; the instance in the scene is tracked separately through
    /// currentPlayer.
    /// </summary>
    public GameObject player;
    public Transform startPoint;
    public GameObject currentPlayer;
    public GameObject RForRestartButton;
    public DeathCounter killZone;

    private void Update()
    {
        killZone = GameObject.FindGameObjectWithTag("deathCounter").GetComponent<DeathCounter>();
        // Looked up each frame because every restart replaces the player with a new instance.
        currentPlayer = GameObject.FindGameObjectWithTag("whiteplayer");

        if(Input.GetKeyDown(KeyCode.R))
        {
            if (currentPlayer == null)
            {
                // The spawn point is found at restart time rather than kept from an earlier frame.
                startPoint = GameObject.FindGameObjectWithTag("Start").transform;
                Instantiate(player, startPoint.position, Quaternion.identity);

                GOpanel.SetActive(false);
                Time.timeScale = 1f;
                RForRestartButton.SetActive(true);
            }
            else
            {
                killZone.deathCounter++;
                // The old player is removed before the new one is spawned, so only one whiteplayer
                // exists afterwards.
                Destroy(currentPlayer.gameObject);

                startPoint = GameObject.FindGameObjectWithTag("Start").transform;
                Instantiate(player, startPoint.position, Quaternion.identity);

                GOpanel.SetActive(false);
                Time.timeScale = 1f;
                RForRestartButton.SetActive(true);
            }

            
        }
    }

    /// <summary>
    /// Button entry point with the same steps as the R branch, relying on currentPlayer and
    /// killZone from the latest Update.
    /// </summary>
    public void RestartLvl10()
    {
        if (currentPlayer == null)
        {
            startPoint = GameObject.FindGameObjectWithTag("Start").transform;
            Instantiate(player, startPoint.position, Quaternion.identity);

            GOpanel.SetActive(false);
            Time.timeScale = 1f;
            RForRestartButton.SetActive(true);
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
        }
    }
}

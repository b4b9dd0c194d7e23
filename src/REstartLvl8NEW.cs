/*
 * Restarts the level when R is pressed or RestartLvl7 is called, tracking the player by the
 * "whiteplayer" tag. Both paths spawn a new player prefab at the "Start" object, hide the
 * game-over panel, set time back to normal speed and show the restart hint. They also restore a
 * fixed layout: Platform1, Platform2 and Flag on; Spike, Platform3, YouThoughtText and bottomArrow
 * off; bottomArrow2 on. Update refreshes killZone and currentPlayer on every frame, and the public
 * method uses those cached fields. Restarting while a player exists destroys it and adds one death
 * first.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class REstartLvl8NEW : MonoBehaviour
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
    public GameObject Flag;
    public GameObject Platform3;
    public GameObject YouThoughtText;
    public GameObject bottomArrow;
    public GameObject bottomArrow2;
    private void Update()
    {
        killZone = GameObject.FindGameObjectWithTag("deathCounter").GetComponent<DeathCounter>();
        // This level looks for "whiteplayer" rather than "player". The spawned prefab must carry
        // that tag, or every restart will take the no-player branch and the old player will never
        // be destroyed.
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
                // This block sets the same eleven-object layout as the else branch below. A change
                // to one branch must be repeated in the other and in the public method.
                Platform1.SetActive(true);
                Spike.SetActive(false);
                Platform2.SetActive(true);
                Platform3.SetActive(false);
                Flag.SetActive(true);
                // YouThoughtText and bottomArrow are hidden and bottomArrow2 is shown. Each
                // attempt starts with that arrow and without the text, whatever was toggled during
                // play.
                YouThoughtText.SetActive(false);
                bottomArrow.SetActive(false);
                bottomArrow2.SetActive(true);
            }
            else
            {
                // Counted only when a live "whiteplayer" object was found this frame.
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
                Platform3.SetActive(false);
                Flag.SetActive(true);
                YouThoughtText.SetActive(false);
                bottomArrow.SetActive(false);
                bottomArrow2.SetActive(true);
            }
        }

    }

    /// <summary>
    /// Same layout reset as the R key, so a UI button can call it. currentPlayer comes from the
    /// last Update.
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
                Platform2.SetActive(true);
                Platform3.SetActive(false);
                Flag.SetActive(true);
                YouThoughtText.SetActive(false);
                bottomArrow.SetActive(false);
                bottomArrow2.SetActive(true);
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
                Platform3.SetActive(false);
                Flag.SetActive(true);
                YouThoughtText.SetActive(false);
                bottomArrow.SetActive(false);
                bottomArrow2.SetActive(true);
            }

    }
}

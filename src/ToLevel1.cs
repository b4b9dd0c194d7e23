/*
 * Start screen for Level1. On start it destroys the objects tagged deathCounter, timer and
 * coinCounter. Return or the toLevel1 button then loads Level1 and sets time back to normal speed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ToLevel1 : MonoBehaviour
{
    public Text timerText;
    private float startTime;
    public GameObject deathCounter;
    public GameObject timer;
    public GameObject coinScore;
    /// <summary>
    /// Sets startTime back to zero.
    /// </summary>
    void preStart() { startTime = 0f; }
    // Start is called before the first frame update
    void Start()
    {
        deathCounter = GameObject.FindGameObjectWithTag("deathCounter");
        coinScore = GameObject.FindGameObjectWithTag("coinCounter");
        timer = GameObject.FindGameObjectWithTag("timer");
        // All three objects must be found; if any one is missing, none of them is destroyed.
        if (deathCounter != null && timer != null && coinScore != null)
        {
            Destroy(deathCounter);
            Destroy(timer);
            Destroy(coinScore);
        }
       
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Return))
        {
            SceneManager.LoadScene("Level1");
            // Time scale is global, so this undoes a freeze set to 0 by the game-over or finish
            // collisions.
            Time.timeScale = 1f;
            preStart();
        }
        

    }


    public void toLevel1()
    {
        SceneManager.LoadScene("Level1");
        Time.timeScale = 1f;

    }

}

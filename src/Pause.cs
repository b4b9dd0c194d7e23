using UnityEngine;

public class Pause : MonoBehaviour
{
    public GameObject pauseMenu;
    /// <summary>
    /// Static so the pause state is shared by every Pause instance; a scene's Pause clears it
    /// when it starts.
    /// </summary>
    public static bool GameIsPaused = false;
    public GameObject RForRestartButton;

    void Start()
    {
        // A newly loaded scene's pause menu starts hidden, so the flag must not say paused.
        GameIsPaused = false;
    }

    // Update is called once per frame
    void Update()
    {

        // Space toggles between paused and resumed.
        if (Input.GetKeyDown(KeyCode.Space))
        {
            if(GameIsPaused)
            {
                Resume();
            }
            else
            {
                PauseB();
            }
        }
    }
    public void Resume()
    {
        pauseMenu.SetActive(false);
        // Resume restores normal time; pausing sets it to zero, freezing physics and scaled
        // timers.
        Time.timeScale = 1f;
        GameIsPaused = false;
        RForRestartButton.SetActive(true);
    }

    public void PauseB()
    {
        pauseMenu.SetActive(true);
        Time.timeScale = 0f;
        GameIsPaused = true;
        // The restart prompt is hidden while the pause menu is open.
        RForRestartButton.SetActive(false);
    }
}

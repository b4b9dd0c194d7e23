/*
 * Goes to MainMenu on M or through Back. Only Back sets the time scale back to normal.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ToMainMenu : MonoBehaviour
{
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.M))
        {
            SceneManager.LoadScene("MainMenu");
        }
    }
    public void Back()
    {
        SceneManager.LoadScene("MainMenu");
        Time.timeScale = 1f;
    }
}

/*
 * Loads the Level10 scene and sets time back to normal speed, either on Return or through
 * toLevel10.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ToLevel10 : MonoBehaviour
{
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Return))
        {
            SceneManager.LoadScene("Level10");
            Time.timeScale = 1f;
        }
    }
    public void toLevel10()
    {
        SceneManager.LoadScene("Level10");
        Time.timeScale = 1f;

    }
}

/*
 * Loads the Level8 scene and sets time back to normal speed, either on Return or through toLevel8.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Tolevel8 : MonoBehaviour
{
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Return))
        {
            SceneManager.LoadScene("Level8");
            Time.timeScale = 1f;
        }
    }
    public void toLevel8()
    {
        SceneManager.LoadScene("Level8");
        Time.timeScale = 1f;

    }
}

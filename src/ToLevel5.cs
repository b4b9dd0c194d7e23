/*
 * Loads the Level5 scene and sets time back to normal speed, either on Return or through toLevel5.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ToLevel5 : MonoBehaviour
{

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Return))
        {
            SceneManager.LoadScene("Level5");
            Time.timeScale = 1f;
        }
    }
    public void toLevel5()
    {
        SceneManager.LoadScene("Level5");
        Time.timeScale = 1f;

    }
}

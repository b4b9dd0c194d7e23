/*
 * Loads the Level9 scene and sets time back to normal speed, either on Return or through toLevel9.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ToLevel9 : MonoBehaviour
{
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Return))
        {
            SceneManager.LoadScene("Level9");
            Time.timeScale = 1f;
        }
    }
    public void toLevel9()
    {
        SceneManager.LoadScene("Level9");
        Time.timeScale = 1f;

    }
}

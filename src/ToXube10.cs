/*
 * Loads the Xube1.0 scene and sets time back to normal speed, either on Return or through toEnd.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ToXube10 : MonoBehaviour
{
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Return))
        {
            SceneManager.LoadScene("Xube1.0");
            Time.timeScale = 1f;
        }
    }
    public void toEnd()
    {
        SceneManager.LoadScene("Xube1.0");
        Time.timeScale = 1f;

    }
}

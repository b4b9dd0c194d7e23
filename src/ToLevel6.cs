/*
 * Loads the Level6part1 scene and sets time back to normal speed, either on Return or through
 * toLevel6.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ToLevel6 : MonoBehaviour
{
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Return))
        {
            SceneManager.LoadScene("Level6part1");
            Time.timeScale = 1f;
        }
    }
    public void toLevel6()
    {
        SceneManager.LoadScene("Level6part1");
        Time.timeScale = 1f;

    }
}

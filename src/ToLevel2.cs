/*
 * Loads Level2 and sets time back to normal speed on Return or through toLevel2. It also inherits
 * the finish collision from ToNextLevel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ToLevel2 : ToNextLevel
{
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Return))
        {
            SceneManager.LoadScene("Level2");
            Time.timeScale = 1f;
        }
    }
    public void toLevel2()
    {
        SceneManager.LoadScene("Level2");
        Time.timeScale = 1f;

    }

}

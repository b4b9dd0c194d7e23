/*
 * Loads the Level7part2 scene and sets time back to normal speed, either on Return or through
 * toLevel7.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ToLevel7 : MonoBehaviour
{
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Return))
        {
            SceneManager.LoadScene("Level7part2");
            Time.timeScale = 1f;
        }
    }
    public void toLevel7()
    {
        SceneManager.LoadScene("Level7part2");
        Time.timeScale = 1f;

    }
}

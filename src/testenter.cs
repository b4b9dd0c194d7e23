/*
 * Each frame, pressing Return writes a debug log message and then loads the Level2 scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class testenter : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Return))
        {
            Debug.Log("Return key was pressed.");
        }

        if (Input.GetKeyDown(KeyCode.Return))
        {
            SceneManager.LoadScene("Level2");
        }
    }
}

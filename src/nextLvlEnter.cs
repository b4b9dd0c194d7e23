/*
 * Each frame, pressing Return logs a message and loads Level2. CheckReturnKey is static, so other
 * code can run the same check.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class nextLvlEnter : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        CheckReturnKey();
    }

    internal static void CheckReturnKey()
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

/*
 * Holding either Shift key slows game time to 30 percent speed, and releasing either Shift key
 * sets it back to normal speed.
 */
using UnityEngine;

public class Slowmotion : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.LeftShift)||Input.GetKeyDown(KeyCode.RightShift))
        {
            Time.timeScale = 0.3f;

        }
        if (Input.GetKeyUp(KeyCode.LeftShift)||Input.GetKeyUp(KeyCode.RightShift))
        {
            Time.timeScale = 1f;
        }
    }
}

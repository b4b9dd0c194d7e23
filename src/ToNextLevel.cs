/*
 * When an object tagged player collides with this one, it shows the next-level object, freezes
 * time, sets the shared LevelIsComplete flag and hides two other objects.
 */
using UnityEngine;

public class ToNextLevel : MonoBehaviour
{
    public GameObject nextLevel;
    public static bool LevelIsComplete;

    public GameObject RForRestartButtonNO;
    public GameObject FAkeFinishTExt;
    public void OnCollisionEnter2D(Collision2D col)
    {
        if (col.transform.CompareTag("player"))
        {
            nextLevel.SetActive(true);
            Time.timeScale = 0f;
            LevelIsComplete = true;
            FAkeFinishTExt.SetActive(false);
            RForRestartButtonNO.SetActive(false);


        }
    }
}

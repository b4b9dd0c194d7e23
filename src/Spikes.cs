/*
 * When an object tagged player or whiteplayer hits this object, the game-over object is shown,
 * time freezes and the assigned cube is destroyed.
 */
using UnityEngine;

public class Spikes : MonoBehaviour
{
    public GameObject gameOver;
    public static bool playerIsDead;
    public GameObject cube;
   

    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.transform.CompareTag("player") || col.transform.CompareTag("whiteplayer"))
        {
            gameOver.SetActive(true);
            Time.timeScale = 0f;
            playerIsDead = true;
            Destroy(cube.gameObject);
        }
        
    }
}

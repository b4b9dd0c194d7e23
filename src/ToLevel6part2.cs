/*
 * Loads Level6part2 when an object tagged player collides with this one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ToLevel6part2 : MonoBehaviour
{
    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.transform.CompareTag("player"))
        {
            SceneManager.LoadScene("Level6part2");
        }
    }
}

using UnityEngine;

public class PatformDisapears : MonoBehaviour
{
    public GameObject cube;
    public GameObject Platform; 

    void OnCollisionEnter2D(Collision2D col)
    {
        col.transform.CompareTag("player");
        // Hides the platform on any collision, player or not.
        Platform.SetActive(false);
    }
}

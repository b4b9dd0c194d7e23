using UnityEngine;

public class PatformDisapears : MonoBehaviour
{
    public GameObject cube;
    public GameObject Platform; 

    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.transform.CompareTag("player") || col.transform.CompareTag("whiteplayer"))
        {
            Platform.SetActive(false);
        }
    }
}

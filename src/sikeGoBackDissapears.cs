using UnityEngine;

public class sikeGoBackDissapears : MonoBehaviour
{
    public GameObject cube;
    public GameObject text;
    

    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.transform.CompareTag("player"))
        {

        }
        // The text hides on contact with any collider, whatever its tag.
        text.SetActive(false);
    }
}

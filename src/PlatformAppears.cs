using UnityEngine;

/// <summary>
/// Reveals two hidden platforms when the player touches this object.
/// </summary>
public class PlatformAppears : MonoBehaviour
{
    public GameObject cube;
    public GameObject Platform;
    public GameObject Platform1;

    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.transform.CompareTag("player"))  
        {
            Platform.SetActive(true);
            Platform1.SetActive(true);
        }
    }
}

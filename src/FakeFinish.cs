using UnityEngine;

/// <summary>
/// Swaps the real flag for the fake one and shows the message on any collision.
/// </summary>
public class FakeFinish : MonoBehaviour
{
    public GameObject cube;
    public GameObject Dflag;
    public GameObject Aflag;
    public GameObject text;

    void OnCollisionEnter2D(Collision2D col)
    {
        col.transform.CompareTag("player");
        // Runs whatever collides, since the tag check result is not used.
        Dflag.SetActive(false);
        Aflag.SetActive(true);
        text.SetActive(true);
    }
}

using UnityEngine;

/// <summary>
/// Swaps the real flag for the fake one and shows the message when the player touches it.
/// </summary>
public class FakeFinish : MonoBehaviour
{
    public GameObject cube;
    public GameObject Dflag;
    public GameObject Aflag;
    public GameObject text;

    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.transform.CompareTag("player") || col.transform.CompareTag("whiteplayer"))
        {
            Dflag.SetActive(false);
            Aflag.SetActive(true);
            text.SetActive(true);
        }
    }
}

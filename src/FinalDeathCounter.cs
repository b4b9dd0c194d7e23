using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Shows the total deaths on the final screen, read once from the persistent counter.
/// </summary>
public class FinalDeathCounter : MonoBehaviour
{
    public GameObject deathCounter;
    public Text deathCounterText;

    // Start is called before the first frame update
    void Start()
    {
        
        // Requires the "deathCounter" object carried over from the levels.
        deathCounter = GameObject.FindGameObjectWithTag("deathCounter");
        deathCounterText.text = deathCounter.GetComponent<DeathCounter>().deathCounter.ToString();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Used on the final screen to show the coin total carried from the levels.
/// </summary>
public class FInalCoinCounter : MonoBehaviour
{
    public GameObject coinCounter;
    public Text coinCounterText;
    // Start is called before the first frame update
    void Start()
    {
        // Needs the persistent "coinCounter" object to have survived; a scene started directly
        // would have none.
        coinCounter = GameObject.FindGameObjectWithTag("coinCounter");
        // Read once at start; later coin changes are not shown.
        coinCounterText.text = coinCounter.GetComponent<CoinScoreTExt>().CoinScore.ToString();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

/*
 * Keeps a running coin total on an object that survives scene loads and writes it each frame into
 * the UI text tagged coinCounterText.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoinScoreTExt : MonoBehaviour
{
    public Text coinScoreText;
    public int CoinScore;

    public void Start()
    {
        DontDestroyOnLoad(this.gameObject);
    }
    // Update is called once per frame
    void Update()
    {
        // The text is found again every frame because each loaded scene has its own text object.
        coinScoreText = GameObject.FindGameObjectWithTag("coinCounterText").GetComponent<Text>();
        coinScoreText.text = CoinScore.ToString();
    }
}

/*
 * Reads the death count, the elapsed time and the coin total from the persistent objects found by
 * tag. It then shows the time as minutes:seconds:hundredths in timerText.
 */
using UnityEngine;
using UnityEngine.UI;

public class FinalTime : MonoBehaviour
{
    public Text timerText;
    float startTime;
    Text final;
    public string minutes;
    public string seconds;
    public string milliseconds;
    public int deathCounterFinalTime;
    public float FinalTimeGoodTimer;
    public float finalCoinCounterfinalTime;

    void Awake()
    {
        // Keeps the timer text object alive across later scene loads.
        DontDestroyOnLoad(timerText.gameObject);
    }

    void Start()
    {
        deathCounterFinalTime = GameObject.FindGameObjectWithTag("deathCounter").GetComponent<DeathCounter>().deathCounter;
        FinalTimeGoodTimer = GameObject.FindGameObjectWithTag("timer").GetComponent<GoodTimer>().counter;
        finalCoinCounterfinalTime = GameObject.FindGameObjectWithTag("coinCounter").GetComponent<CoinScoreTExt>().CoinScore;


        // For example, 125.5 seconds gives 2, 5 and 50, shown as 2:5:50; the parts are not
        // zero-padded.
        minutes = Mathf.FloorToInt(FinalTimeGoodTimer / 60).ToString();
        seconds = Mathf.FloorToInt(FinalTimeGoodTimer % 60).ToString();
        milliseconds = (Mathf.FloorToInt(FinalTimeGoodTimer *100) % 100).ToString();

        timerText.text = minutes + ":" + seconds + ":" + milliseconds;

        // Time scale is global and is not reset by a scene load, so it is set back to normal speed
        // here.
        Time.timeScale = 1;
    }

    void Update()
    {

    }



}

/*
 * Keeps the timer text across scene loads and, each frame, writes the elapsed time rounded to
 * hundredths as minutes:seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class timerLvl2 : MonoBehaviour
{
    public Text timerText;
    private float startTime;

    private void Awake()
    {
         DontDestroyOnLoad(timerText.gameObject);
    }
    // Update is called once per frame
    void Update()
    {
       


        // startTime stays 0, so a Time.time of 75.456 rounds to 75.46 and shows 1:15.46.
        float t = Mathf.Round((Time.time - startTime) * 100) / 100;

        string minutes = ((int)t / 60).ToString();
        string seconds = (t % 60).ToString("f2");
        timerText.text = minutes + ":" + seconds;



    }
}

/*
 * Shows Time.time as minutes:seconds and forces normal time scale every frame. Its own startTime
 * field stays 0 and hides the base field.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class timerLvl1AfterStart : timerLvl1
{
    private float startTime;
    // Update is called once per frame
    void Update()
    {

        float t = Mathf.Round((Time.time - startTime) * 100) / 100;

        string minutes = ((int)t / 60).ToString();
        string seconds = (t % 60).ToString("f2");
        timerText.text = minutes + ":" + seconds;
        Time.timeScale = 1f;

    }
}

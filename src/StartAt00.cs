using UnityEngine;
using UnityEngine.UI;

public class StartAt00 : MonoBehaviour
{
    public Text timerText;
    private float startTime;
    // Start is called before the first frame update
    void Start()
    {
        startTime = Time.deltaTime;
        
    }

    // Update is called once per frame
    void Update()
    {
        // This is the time at which the current scene loaded. For example, with Time.time at 50
        // and 7.5 s since the load, it shows "0:42.50".
        float t = Mathf.Round((Time.time - Time.timeSinceLevelLoad) * 100) / 100;

        string minutes = ((int)t / 60).ToString();
        string seconds = (t % 60).ToString("f2");
        timerText.text = minutes + ":" + seconds;

        
        // This runs every frame, so time stays frozen while the component is active.
        Time.timeScale = 0f;

    }
}

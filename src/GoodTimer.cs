/*
 * Counts elapsed seconds on an object kept across scene loads. Each frame it writes the time as
 * minutes:seconds.hundredths into the text tagged timerText, which is found again in every scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class GoodTimer : MonoBehaviour
{
    public float counter;
    public Text timer;
    float finalTime;
    public string minutes;
    public string seconds;
    public string milliseconds;
    // Start is called before the first frame update
    void Start()
    {
        DontDestroyOnLoad(this.gameObject);
    }

    // Update is called once per frame
    public void Update()
    {
        timer = GameObject.FindGameObjectWithTag("timerText").GetComponent<Text>();
        // Time.deltaTime is scaled, so the count stops while timeScale is zero, for example during
        // a pause.
        counter += Time.deltaTime;
        minutes = Mathf.FloorToInt(counter / 60).ToString();
        seconds = Mathf.FloorToInt(counter % 60).ToString();
        milliseconds = (Mathf.FloorToInt(counter*100) % 100).ToString();
        timer.text = minutes + ":" + seconds + "." + milliseconds;
    }
}

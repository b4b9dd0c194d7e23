using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class timerLvl1 : MonoBehaviour
{
    public Text timerText;
    private float startTime;

    
   
    private void Awake()
    {
        
    }
    // Start is called before the first frame update
    void Start()
    {
         // Counting starts from this component's first frame.
         startTime = Time.time;

    }

    // Update is called once per frame
    void Update()
    {
      
        // Time.time is scaled, so slow motion and pauses slow the clock. For example, t = 75.256
        // shows "1:15.26".
        float t = Mathf.Round((Time.time - startTime) * 100) / 100;

        string minutes = ((int)t / 60).ToString();
        string seconds = (t % 60).ToString("f2");
        timerText.text = minutes + ":" + seconds;

        
    }
    
   
}

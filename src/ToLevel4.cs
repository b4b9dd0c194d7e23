using UnityEngine;
using UnityEngine.SceneManagement;

public class ToLevel4 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Return))
        {
            // Return loads Level4. timeScale goes back to 1 because finishing and spikes leave it
            // at 0.
            SceneManager.LoadScene("Level4");
            Time.timeScale = 1f;
        }
    }
    /// <summary>
    /// UI button entry point, same effect as Return.
    /// </summary>
    public void toLevel4()
    {
        SceneManager.LoadScene("Level4");
        Time.timeScale = 1f;

    }
}

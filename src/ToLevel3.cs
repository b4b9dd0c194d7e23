using UnityEngine;
using UnityEngine.SceneManagement;

public class ToLevel3 : MonoBehaviour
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
            // Return loads Level3. timeScale goes back to 1 because finishing and spikes leave it
            // at 0.
            SceneManager.LoadScene("Level3");
            Time.timeScale = 1f;
        }
    }
    /// <summary>
    /// UI button entry point, same effect as Return.
    /// </summary>
    public void toLevel3()
    {
        SceneManager.LoadScene("Level3");
        Time.timeScale = 1f;

    }
}

using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Main menu controls: Enter or the button starts Level1.
/// </summary>
public class Play : MonoBehaviour
{
    public GameObject coinScore;
    // Start is called before the first frame update
    void Start()
    {
        
        // Clears a coin counter left from an earlier run so the score starts at zero.
        coinScore = GameObject.FindGameObjectWithTag("coinCounter");
        if(coinScore != null)
        {
            
            Destroy(coinScore);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Return))
        {
            // Scene name must match a scene in the build settings.
            SceneManager.LoadScene("Level1");
        }
    }


    public void PlayButton()
    {
        SceneManager.LoadScene("Level1");
    }
}

using UnityEngine;

/// <summary>
/// Clears the persistent run objects when the main menu opens, so a new run starts at zero.
/// </summary>
public class MainMenuDestroy : MonoBehaviour
{
    public GameObject deathCounter;
    public GameObject timer;
    
    // Start is called before the first frame update
    void Start()
    {
        deathCounter = GameObject.FindGameObjectWithTag("deathCounter");
        timer = GameObject.FindGameObjectWithTag("timer");
        // Both must exist; if only one survived, neither is destroyed.
        if(deathCounter != null && timer != null)
        {
            Destroy(deathCounter);
            Destroy(timer);
            
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

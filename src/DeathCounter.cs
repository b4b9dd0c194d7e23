using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Persists across scene loads so deaths accumulate over the whole run.
/// </summary>
public class DeathCounter : MonoBehaviour
{
    public int deathCounter;
    public Text deathCounterText;

    // Start is called before the first frame update
    void Start()
    {
        DontDestroyOnLoad(this.gameObject);
    }

    // Update is called once per frame
    void Update()
    {
        // Re-found each frame since every scene brings its own text object tagged
        // "deathCounterText".
        deathCounterText = GameObject.FindGameObjectWithTag("deathCounterText").GetComponent<Text>();
        deathCounterText.text = deathCounter.ToString();
        
    }
}

using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Behaves as ToNextLevel. The empty Start and Update add no behaviour.
/// </summary>
public class goodtimerlvl2 : ToNextLevel
{

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    public void Update()
    {
    }

   

}

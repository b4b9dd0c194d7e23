/*
 * Schedules destruction of its own game object two seconds after the first Update that runs.
 */
using UnityEngine;

public class DestroyDyingParticles : MonoBehaviour
{
     void Start() {
        
     }
    void Update()
    {
        Destroy(this.gameObject, 2);
    }
}

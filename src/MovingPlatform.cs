/*
 * Moves the object toward target at speed units per second. On arrival it switches target between
 * point1 and point2, so the object shuttles back and forth.
 */
using UnityEngine;
public class MovingPlatform : MonoBehaviour
{
    public Transform point1;
    public Transform point2;
    public float speed; 
    public Transform target;
    
    void Start()
    {
        
    }

    void Update()
    {
        transform.position = Vector3.MoveTowards(transform.position, target.position, speed * Time.deltaTime);
        float distance1 = Vector3.Distance(transform.position, point1.position);
        float distance2 = Vector3.Distance(transform.position, point2.position);
        // MoveTowards lands exactly on the target position, so a distance of zero marks arrival.
        if (distance1 <= 0)
        {
            target = point2;
        }
        if (distance2 <= 0)
        {
            target = point1;
        }
    }
    private void OnDrawGizmos()
    {
        // Draws the path between the two points in the editor.
        Gizmos.DrawLine(point1.position, point2.position);
    }
}

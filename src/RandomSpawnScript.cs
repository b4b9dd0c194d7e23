/*
 * Spawns one randomly chosen coin prefab at this object's position every SpawnRate seconds. On
 * each spawn it rolls a number from 1 to 16 and maps the number to a coin, so the roll ranges set
 * the odds. After each spawn it moves nextSpawn forward by SpawnRate.
 */
using UnityEngine;

public class RandomSpawnScript : MonoBehaviour
{
    public GameObject Coin1;
    public GameObject Coin5;
    public GameObject Coin10;
    public GameObject Coin50;
    public GameObject Coin100;
    public float SpawnRate = 2f;
    /// <summary>
    /// Starts at 0, so the first spawn happens on the first frame where Time.time is above 0.
    /// </summary>
    private float nextSpawn;
    /// <summary>
    /// Holds the roll from 1 to 16 that picks the coin type.
    /// </summary>
    private int whatToSpawn;


    // Update is called once per frame
    void Update()
    {
        // Only one coin is spawned per check, even if a frame arrives long after nextSpawn.
        if (Time.time > nextSpawn)
        {
            // The integer overload of Random.Range excludes the upper bound, so rolls run from 1
            // to 16. That gives Coin1 5/16, Coin5 4/16, Coin10 3/16, Coin50 3/16 and Coin100 1/16.
            whatToSpawn = Random.Range(1, 17);
            Debug.Log(whatToSpawn);
                switch (whatToSpawn)
                {
                    // Rolls 1 to 5 give Coin1, the most common coin. Any change to the case count
                    // must match the Range bounds above.
                    case 1:
                    Instantiate(Coin1, transform.position, Quaternion.identity);
                        break;
                    case 2:
                    Instantiate(Coin1, transform.position, Quaternion.identity);
                    break;
                    case 3:
                    Instantiate(Coin1, transform.position, Quaternion.identity);
                    break;
                    case 4:
                    Instantiate(Coin1, transform.position, Quaternion.identity);
                    break;
                    case 5:
                    Instantiate(Coin1, transform.position, Quaternion.identity);
                        break;
                    case 6:
                    Instantiate(Coin5, transform.position, Quaternion.identity);
                    break;
                    case 7:
                    Instantiate(Coin5, transform.position, Quaternion.identity);
                    break;
                    case 8:
                    Instantiate(Coin5, transform.position, Quaternion.identity);
                    break;
                    case 9:
                    Instantiate(Coin5, transform.position, Quaternion.identity);
                    break;
                    case 10:
                    Instantiate(Coin10, transform.position, Quaternion.identity);
                    break;
                    case 11:
                    Instantiate(Coin10, transform.position, Quaternion.identity);
                    break;
                    case 12:
                    Instantiate(Coin10, transform.position, Quaternion.identity);
                    break;
                    case 13:
                    Instantiate(Coin50, transform.position, Quaternion.identity);
                    break;
                    case 14:
                    Instantiate(Coin50, transform.position, Quaternion.identity);
                    break;
                    case 15:
                    Instantiate(Coin50, transform.position, Quaternion.identity);
                    break;
                    // Only roll 16 gives Coin100, so on average one spawn in sixteen is the top
                    // coin.
                    case 16:
                    Instantiate(Coin100, transform.position, Quaternion.identity);
                    break;
                }



            // The timer is measured from the spawn frame, not from the old deadline. With
            // SpawnRate 2, a spawn at 4.01 s sets the next one for 6.01 s.
            nextSpawn = Time.time + SpawnRate;
        }

    }
}

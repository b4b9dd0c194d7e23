/*
 * When an object tagged player collides with the coin, adds coinVal to the persistent total found
 * by the coinCounter tag and destroys the coin object.
 */
using UnityEngine;

public class CoinVal : MonoBehaviour
{
    public CoinScoreTExt coinscore;
    public GameObject coin;
    public int coinVal;

    // Start is called before the first frame update
    void Start()
    {
        coinscore = GameObject.FindGameObjectWithTag("coinCounter").GetComponent<CoinScoreTExt>();
    }

    public void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.transform.CompareTag("player")) 
        {
            coinscore.CoinScore = coinscore.CoinScore+ coinVal;
            Destroy(coin.gameObject);
        }
    }
}

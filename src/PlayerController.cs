/*
 * Drives the player each frame: the horizontal axis sets the x velocity, the sprite flips by
 * negating its x scale, and up arrow or W jumps. Air jumps are counted in extraJumps, which is
 * refilled from extraJumpsValues whenever a circle at groundCheck overlaps the whatIsGround
 * layers. Dust plays on jumps and flips, and touching a KillZone spawns an explosion.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{
    
    public ParticleSystem dust;
    public ParticleSystem explosion;
    private bool playerisdead;
    public GameObject cube;

    public float speed = 10f;
    public float jumpForce;
    private float moveInput;

    private Rigidbody2D rb;

    private bool facingRight = true;

    private bool isGrounded;
    public Transform groundCheck;
    public float checkRadius;
    public LayerMask whatIsGround;

    private int extraJumps;
    public int extraJumpsValues;

    // Start is called before the first frame update
    void Start()
    {
        extraJumps = extraJumpsValues;
        rb = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        // True when any collider on the ground layers lies within checkRadius of groundCheck.
        isGrounded = Physics2D.OverlapCircle(groundCheck.position, checkRadius, whatIsGround);
       
        moveInput = Input.GetAxis("Horizontal");
        // Only x is replaced, so gravity and jump speed on y carry over.
        rb.velocity = new Vector2(moveInput * speed, rb.velocity.y);

        if(!facingRight && moveInput > 0)
        {
            flip();
        }
        else if (facingRight && moveInput < 0)
        {
            flip();
        }

        // The refill runs on every grounded frame. A count spent on a ground jump can therefore
        // come back if the circle still overlaps on the next frame.
        if(isGrounded == true)
        {
            extraJumps = extraJumpsValues;
        }

        // && binds tighter than ||, so each key is paired with its own count test.
        if (Input.GetKeyDown(KeyCode.UpArrow) && extraJumps > 0 || Input.GetKeyDown(KeyCode.W) && extraJumps > 0)
        {
            rb.velocity = Vector2.up * jumpForce;
            extraJumps--;
            CreateDust();
        }
        else if(Input.GetKeyDown(KeyCode.UpArrow) && extraJumps == 0 && isGrounded == true || Input.GetKeyDown(KeyCode.W) && extraJumps == 0 && isGrounded == true)
        {
            rb.velocity = Vector2.up * jumpForce;
            

        }
    }
    
    /// <summary>
    /// Negating localScale.x mirrors the sprite and any child objects.
    /// </summary>
    void flip()
    {
        facingRight = !facingRight;
        Vector3 Scaler = transform.localScale;
        Scaler.x *= -1;
        transform.localScale = Scaler;
        CreateDust();
    }
    void CreateDust()
    {
        dust.Play();
    }
    public void OnCollisionEnter2D(Collision2D col)
    {
        if (col.transform.CompareTag("KillZone"))  
        {
            playerisdead = true;
        }
        // playerisdead is never cleared, so after one KillZone touch every later collision also
        // spawns an explosion.
        if (playerisdead)
        {
            Instantiate(explosion, transform.position, Quaternion.identity);    
        }
    }
}

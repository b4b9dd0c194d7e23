/*
 * Moves a 2D player sideways from the Horizontal axis, flips it by negating scale x, and jumps on
 * Down arrow or S. Landing refills extraJumpsValues jumps. Dust plays on each counted jump and on
 * each flip, and an explosion spawns on collisions after a KillZone hit.
 */
using UnityEngine;
public class playerControllerUPsideDown : MonoBehaviour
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

    void Start()
    {
        extraJumps = extraJumpsValues;
        rb = GetComponent<Rigidbody2D>();
    }
    void Update()
    {
        // The player counts as grounded when any whatIsGround collider overlaps the circle at
        // groundCheck.
        isGrounded = Physics2D.OverlapCircle(groundCheck.position, checkRadius, whatIsGround);

        moveInput = Input.GetAxis("Horizontal");
        rb.velocity = new Vector2(moveInput * speed, rb.velocity.y);
        if (facingRight == false && moveInput > 0)
        {
            flip();
        }
        else if (facingRight == true && moveInput < 0)
        {
            flip();
        }

        if (isGrounded == true)
        {
            extraJumps = extraJumpsValues;
        }
        // Counted jumps are checked first. For example, with extraJumpsValues 1, one jump works in
        // the air, and after that nothing happens until the player is grounded.
        if ( (Input.GetKeyDown(KeyCode.DownArrow) && extraJumps > 0) || (Input.GetKeyDown(KeyCode.S) && extraJumps > 0)) 
        {
            // This also zeroes horizontal velocity until the next frame's move step.
            rb.velocity = Vector2.up * jumpForce;
            extraJumps--;
            CreateDust();

        }
        else if ( ( (Input.GetKeyDown(KeyCode.DownArrow) && extraJumps == 0) && isGrounded == true)||( (Input.GetKeyDown(KeyCode.S) && extraJumps == 0) && isGrounded == true))
        {
            // Out of counted jumps but grounded, the player jumps without spending a jump or
            // playing dust.
            rb.velocity = Vector2.up * jumpForce;
        }

        
    }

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


        // playerisdead is never reset, so after one KillZone hit every later collision spawns
        // another explosion.
        if (playerisdead == true)
        {
            Instantiate(explosion, transform.position, Quaternion.identity);

        }
    }
}

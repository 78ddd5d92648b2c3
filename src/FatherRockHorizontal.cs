using UnityEngine;

/// <summary>
/// A rock that rolls left at 10 units per second once a 0.4 second delay has passed after enabling.
/// </summary>
public class FatherRockHorizontal : MonoBehaviour {
    public bool StartVelociy;
    public bool IsGround;
    public Transform groundCheck;
    public float groundRadius;
    public LayerMask whatIsGround;

    public GameObject perfectJump;
    // Use this for initialization
    void Start () {
	
	}

    void OnEnable()
    {
        // The delay is re-run on each enable, and a reused rock waits it out again.
        StartVelociy = false;
        Invoke("CheckForVelocit", 0.4f);
        if(perfectJump !=null)
        {
            perfectJump.SetActive(true);
        }
    }

    void CheckForVelocit()
    {
        StartVelociy = true;
    }

    void FixedUpdate()
    {
        IsGround = Physics2D.OverlapCircle(groundCheck.position, groundRadius, whatIsGround);

        if (StartVelociy)
        {
            // Only x is forced. Gravity and jumps still control y.
            GetComponent<Rigidbody2D>().velocity = new Vector2(-10, GetComponent<Rigidbody2D>().velocity.y);
        }
    }
}

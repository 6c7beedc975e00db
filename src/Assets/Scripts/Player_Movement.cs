using UnityEngine;
using UnityEngine.InputSystem;


// Player horizontal character control (Keyboard and/or gamepad)
public class Player_Movement : MonoBehaviour
{
    public LayerMask groundingMask;

    public int playerSpeed;
    public int playerAcceleration;
    private Vector2 playerMovement;

    private Rigidbody2D ourBody;

    // Start is called before the first frame update
    void Start()
    {
        ourBody = GetComponent<Rigidbody2D>();
    }

    void FixedUpdate()
    {
        // Force is added only while below top speed in that direction, which caps speed near
        // playerSpeed.
        if (playerMovement.x < 0 && ourBody.velocity.x > -playerSpeed)
        {
            ourBody.AddForce(new Vector2(playerMovement.x, 0) * playerAcceleration);
        }

        if (playerMovement.x > 0 && ourBody.velocity.x < playerSpeed)
        {
            ourBody.AddForce(new Vector2(playerMovement.x, 0) * playerAcceleration);
        }

        // With no input, a braking force opposes motion at twice the x velocity. For example, a
        // velocity of 3 gives a force of -6. Speeds within 1 are left alone.
        if (playerMovement.x == 0 && (ourBody.velocity.x > 1f || ourBody.velocity.x < -1f))
        {
            ourBody.AddForce(new Vector2((ourBody.velocity.x * 2f * -1f), 0));
        }


        if (playerMovement.x != 0)
        {
            // The sign of the input decides which way the player faces.
            this.transform.forward = new Vector3(0f, 0f, playerMovement.x);
        }
    }

    // Action function triggered by Input Manager - using new Input system (Keyboard and/or gamepad)
    public void Move(InputAction.CallbackContext context)
    {
        // The phase is compared by its name string.
        if (context.phase.ToString() == "Performed") playerMovement = (Vector2)context.ReadValueAsObject();
        if (context.phase.ToString() == "Canceled") playerMovement = new Vector2(0, 0);
    }

    public void Jump(InputAction.CallbackContext context)
    {
        // Jumps only when grounded and only on "Performed", with a fixed upward force of 350.
        if (IsGrounded() && context.phase.ToString() == "Performed") ourBody.AddForce(new Vector2(0, 350));
    }

    // Utility function to check ground beneath player
    private bool IsGrounded()
    {
        float extraHeightToCheckForGround = .1f; //this works with boxes, for other shapes you may need ot adjust
        BoxCollider2D collider = GetComponent<BoxCollider2D>();
        // Casts a 0.65 by 1.9 box 0.1 units downward. Any hit on groundingMask counts as grounded.
        RaycastHit2D raycastHit = Physics2D.BoxCast(collider.bounds.center, new Vector3(0.65f, 1.9f, 0f), 0f, Vector2.down, extraHeightToCheckForGround, groundingMask);
        return raycastHit.collider != null;
    }

    
}

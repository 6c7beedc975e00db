using UnityEngine;

public class Enemy_Movement : MonoBehaviour
{
    public int enemySpeed = 0;
    public int xDirection = 0;
    private Rigidbody2D ourBody;

    // Start is called before the first frame update
    void Start()
    {
        ourBody = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        // The current y velocity is kept so gravity still acts. An xDirection of 0 leaves the
        // enemy standing.
        ourBody.velocity = new Vector2(xDirection * enemySpeed, ourBody.velocity.y);
    }

    void FlipEnemy()
    {
        xDirection *= -1;
    }


    /// <summary>
    /// Any trigger contact reverses the walking direction.
    /// </summary>
    void OnTriggerEnter2D(Collider2D collision)
    {
        Debug.Log(collision.name + " ran into something " + collision.name);

        FlipEnemy();
        
    }
}

using UnityEngine;

public class Enemy_Movement : MonoBehaviour
{
    public int enemySpeed = 0;
    public int xDirection = 0;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void FlipEnemy()
    {
        xDirection *= -1;
    }


    void OnTriggerEnter2D(Collider2D collision)
    {
        Debug.Log(collision.name + " ran into something " + collision.name);

        FlipEnemy();
        
    }
}

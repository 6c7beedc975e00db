/*
 * Handles the player's trigger contacts by the other object's tag or name: an end zone loads
 * Playground, an enemy head scores, and an enemy body deals 10 damage through Player_Health.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Level_Interaction : MonoBehaviour
{
    private Player_Health playerHealth;
    public int playerScore = 0;

    private void Awake()
    {
        playerHealth = gameObject.GetComponent<Player_Health>();
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        Debug.Log(collision.gameObject.name);

        if (collision.gameObject.CompareTag("EndZone"))
        {
            SceneManager.LoadScene("Playground");
        }

        if (collision.gameObject.name == "EnemyAwareness")
        {
            Debug.Log("Seen By Enemy!!!");
        }
        if (collision.gameObject.name == "EnemyHead")
        {
            Debug.Log("Crushed an enemy");
            playerScore++;
            // Destroys the head's parent so that the whole enemy is removed, not just the head
            // trigger.
            Destroy(collision.gameObject.transform.parent.gameObject);
        }
        if (collision.gameObject.name == "EnemyBody")
        {
            playerHealth.TakeDamage(10);
            Debug.Log("Hit By Enemy!!!");
        }
        

    }
}

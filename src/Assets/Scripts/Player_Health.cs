/*
 * Tracks the player's health, sends each change to the HUD slider, and reloads the PlayGround
 * scene when health reaches zero or the player falls to y -7 or below.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Player_Health : MonoBehaviour
{
    public int maxHealth = 100;
    public int currentHealth;
    public HUD_Status_Health healthBar;
    

    // Start is called before the first frame update
    void Start()
    {
        currentHealth = maxHealth;
        healthBar.SetMaxHealth(maxHealth);
    }

    public void TakeDamage(int damage)
    {
        Debug.Log("Took " + damage + " damage.");
        // Health is not clamped, so ten hits of 10 take 100 to 0, which triggers Die.
        currentHealth -= damage;
        healthBar.SetHealth(currentHealth);
        
        if (currentHealth <= 0)
        {
            Debug.Log("OMG You DIED!!!");
            Die();
        }
    }

    void Update()
    {
        if (gameObject.transform.position.y <= -7f)
        {
            Die();
        }
    }

    private void Die()
    {
       SceneManager.LoadScene("PlayGround");
    }

}

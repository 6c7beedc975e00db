using UnityEngine;

public class Camera_System : MonoBehaviour
{
    private GameObject player;

    public float xMin;
    public float xMax;
    public float yMin;
    public float yMax;

    // Start is called before the first frame update
    void Start()
    {
        // Looked up once. If no object is tagged "Player", LateUpdate throws.
        player = GameObject.FindGameObjectWithTag("Player");
    }

    // Update is called once per frame
    void Update()
    {
        
    }


    /// <summary>
    /// Runs after every Update, so the camera follows the player's final position for this frame.
    /// The z is kept so the camera stays at its own depth.
    /// </summary>
    void LateUpdate()
    {
        // Run this last
        float camX = Mathf.Clamp(player.transform.position.x, xMin, xMax);
        float camY = Mathf.Clamp(player.transform.position.y, yMin, yMax);

        gameObject.transform.position = new Vector3(camX, camY, gameObject.transform.position.z);
    }
}

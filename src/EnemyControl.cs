/*
 * Moves the object down at two world units per second each frame and destroys it once its y falls
 * below the bottom edge of the main camera's view.
 */
using UnityEngine;

public class EnemyControl : MonoBehaviour
{
    private float speed;

    private void Start()
    {
        speed = 2f;
    }
    private void Update()
    {
        Vector2 position = transform.position;
        position = new Vector2(position.x, position.y - speed * Time.deltaTime);
        transform.position = position;

        // Viewport (0,0) is the bottom-left corner of the screen, so only the y of this world
        // point is used.
        Vector2 min_position = Camera.main.ViewportToWorldPoint(new Vector2(0, 0));

        if (transform.position.y < min_position.y)
        {
            Destroy(gameObject);
            Debug.Log("DESTROYED");

        }

    }

}

using UnityEngine;

/// <summary>
/// Paddle dragged by mouse or touch, kept within the play width.
/// </summary>
public class Paddle : MonoBehaviour
{
    private float distance = 1f;

    private Vector2 playerPos;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        playerPos = transform.position;
        // Clamping in Update corrects any drag position beyond the x limits.
        playerPos.x = Mathf.Clamp(playerPos.x, -2.27f,2.27f);
        // Equal min and max pins y to -2.98, so drags only move the paddle sideways.
        playerPos.y = Mathf.Clamp(playerPos.y, -2.98f, -2.98f);
        transform.position = playerPos;

    }
    private void OnMouseDrag()
    {
        // z of 1 sets the depth in front of the camera for the screen-to-world conversion.
        Vector3 mousePos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, distance);

        Vector3 objectPos = Camera.main.ScreenToWorldPoint(mousePos);
        transform.position = objectPos;

    }
}

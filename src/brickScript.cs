/*
 * When the ball tagged "Player" hits this brick, GM counts it down first, then the brick is
 * removed.
 */
using UnityEngine;

public class brickScript : MonoBehaviour
{
    private void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            GM.instance.DestroyBrick();
            Destroy(gameObject);
        }
    }
}

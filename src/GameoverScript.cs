using UnityEngine;

/// <summary>
/// Bottom collider; the ball (tag Player) touching it costs a life.
/// </summary>
public class GameoverScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnCollisionEnter2D(Collision2D col)
    {
        if(col.gameObject.tag == "Player")
        {
            GM.instance.LoseLife();
        }
    }
}

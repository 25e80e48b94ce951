/*
 * A falling pickup that raises the player's bullet level by calling playerSpace.lvlUp when it
 * touches the Player, then plays a sound and is removed.
 */
using UnityEngine;

public class lvlUpBullet : MonoBehaviour
{
    public float speed;
    public playerSpace pl;
    private Rigidbody2D rb;
    AudioSource aud;
    public AudioClip clip;

    void Start()
    {
        // Needs an object tagged Player that carries playerSpace to exist when this pickup spawns.
        pl = GameObject.FindWithTag("Player").GetComponent<playerSpace>();
        rb = GetComponent<Rigidbody2D>();
        aud = GetComponent<AudioSource>();
    }

    
    void Update()
    {
        rb.velocity = new Vector2(0, -speed);
        // Removed 10 s after its first frame if it is never collected.
        Destroy(gameObject, 10f);
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Player")
        {
            pl.lvlUp();
            aud.PlayOneShot(clip, 1.0f);
            Destroy(gameObject, 0.2f);
           
        }
    }
}

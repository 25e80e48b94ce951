using UnityEngine;

/// <summary>
/// Falling object that plays a sound when it reaches the basket without being counted.
/// </summary>
public class MoveDown : MonoBehaviour
{
    public float speed;
    private Rigidbody2D rb;
    private AudioSource aud;
    public AudioClip clip;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        aud = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        rb.velocity = new Vector2(0, -speed);
        // Rescheduled every frame, so a missed object disappears about 2.5 seconds after spawning.
        Destroy(gameObject, 2.5f);
    }
    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Basket")
        {
            aud.PlayOneShot(clip, 1f);
            // The short delay lets the sound start before the object goes.
            Destroy(gameObject, 0.2f);
        }
    }
}

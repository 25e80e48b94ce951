using UnityEngine;

/// <summary>
/// Falling food; unlike MoveDown, a catch adds to basketManager.currCatch.
/// </summary>
public class MoveFood : MonoBehaviour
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
        Destroy(gameObject, 2.5f);
    }
    private void OnTriggerEnter2D(Collider2D col)
    {
        if(col.gameObject.tag == "Basket")
        {
            aud.PlayOneShot(clip, 1f);
            // The 0.2 second delay keeps the object in place, so its collider goes off at once and
            // another trigger overlap in that time does not count again.
            basketManager.currCatch++;
            GetComponent<Collider2D>().enabled = false;
            Destroy(gameObject, 0.2f);
        }
    }
    
}

/*
 * Moves an enemy down the screen. Touching Mouth stops it, fires enemBull and after 0.2 s pushes
 * it sideways. Touching Target plays its destroy animation, drops a leaf and removes it.
 */
using System.Collections;
using UnityEngine;

public class enemyScript : MonoBehaviour
{
    public float speed;
    private Rigidbody2D rb;
    private Animator anim;
    public GameObject enemBull;
    public GameObject leaf;
    public Transform bullPos;
    AudioSource aud;
    public AudioClip clip;
    float moveDirestion = 50f;

    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
        aud = GetComponent<AudioSource>();
    }

    void Update()
    {
        // Only the vertical velocity is overwritten each frame, so sideways motion added by
        // speedGo persists.
        rb.velocity = new Vector2(rb.velocity.x, -speed);
        // This is repeated every frame; the earliest scheduled destroy, about 5 s after the first
        // frame, is the one that ends the object.
        Destroy(gameObject, 5f);
    }
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Mouth")
        {
            speed = 0f;
            GameObject GO = Instantiate(enemBull);
            GO.transform.position = bullPos.transform.position;
            StartCoroutine(speedGo());     

        }
        if (col.gameObject.tag == "Target")
        {
            anim.Play("enemDestroy");
            GameObject GO = Instantiate(leaf);
            GO.transform.position = transform.position;
            aud.PlayOneShot(clip, 1.0f);
            Destroy(gameObject, 0.2f);
        }
    }
    IEnumerator speedGo()
    {
        yield return new WaitForSeconds(0.2f);
        speed = 3f;
        // The force scales with frame time: at 60 fps it is 0.0167 × 3 × 50 × 1000, about 2500
        // along x.
        rb.AddForce(new Vector2(Time.deltaTime * speed * moveDirestion * 1000, 0));
    }

}

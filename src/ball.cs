/*
 * Launches a ball once at Start with a diagonal force, after detaching it from its parent and
 * making its body dynamic. A clip plays whenever it hits an object tagged "Buble".
 */
using UnityEngine;

public class ball : MonoBehaviour
{
    public float ballVelocity;
    private Rigidbody2D rb;
    private AudioSource aud;
    public AudioClip clip;
    private Vector2 Pos;

    void Awake()
    {
        rb = GetComponent<Rigidbody2D>();
        aud = GetComponent<AudioSource>();
    }
    private void Start()
    {
        transform.parent = null;
        rb.isKinematic = false;
        // Equal x and y send it up and to the right at 45 degrees. The default force mode applies
        // over one step, so the resulting speed also depends on the body's mass.
        rb.AddForce(new Vector3(ballVelocity, ballVelocity, 0f));
    }
    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnCollisionEnter2D(Collision2D col)
    {
        if(col.gameObject.tag == "Buble")
        {
            aud.PlayOneShot(clip, 1f);
        }
    }
}

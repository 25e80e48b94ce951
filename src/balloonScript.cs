/*
 * Moves a balloon upward at speed and removes it after four seconds. A click pops it: it stops,
 * plays "balloon popping", turns off its collider so it can't be clicked again, drops a leaf and
 * is destroyed half a second later.
 */
using UnityEngine;

public class balloonScript : MonoBehaviour
{
    private Rigidbody2D rb;
    private Animator anim;
    public float speed;
    public GameObject leaf;
    private BoxCollider2D box;
    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
        box = GetComponent<BoxCollider2D>();
    }

    // Update is called once per frame
    void Update()
    {
        rb.velocity = new Vector2(0, speed);
        Destroy(gameObject, 4f);
    }
    void OnMouseDown()
    {
        // Update writes velocity from speed every frame, so zeroing speed is what holds the
        // balloon still while it pops.
        speed = 0f;
        anim.Play("balloon popping");
        box.enabled = false;
        Destroy(gameObject, 0.5f);
        GameObject newleaf = Instantiate(leaf);
        newleaf.transform.position = transform.position;
    }



}

/*
 * Pushes a projectile straight up, removes it after a second, and reports which coloured target it
 * struck to the manager found on the "BowSpawner" object. A yellow hit also drops a leaf at the
 * hit point and advances the manager's level index.
 */
using UnityEngine;

public class BowScript : MonoBehaviour
{
    public float speed;
    private Rigidbody2D rb;
    public BowSpawnManager bm;
    public GameObject leaf;
    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        bm = GameObject.Find("BowSpawner").GetComponent<BowSpawnManager>();
    }

    // Update is called once per frame
    void Update()
    {
        // Velocity is written every frame, so contact and gravity forces never bend the straight
        // upward path.
        rb.velocity = new Vector2(0, speed);
        Destroy(gameObject, 1);
    }
    private void OnCollisionEnter2D(Collision2D other)
    {
        if(other.gameObject.tag == "White")
        {
            bm.whiteHit();
            Destroy(gameObject);
            
        
        }
        if (other.gameObject.tag == "Red")
        {
            bm.redHit();
            Destroy(gameObject);
        }
        if (other.gameObject.tag == "Green")
        {
            bm.greenHit();
            Destroy(gameObject);
        }
        if (other.gameObject.tag == "Yellow")
        {
            bm.yellowHit();
            Destroy(gameObject);
            // Destroy only takes effect after the current frame, so this transform can still be
            // read here to place the leaf.
            GameObject newleaf = Instantiate(leaf);
            newleaf.transform.position = transform.position;
            bm.countingLvl();
        }
    }
}

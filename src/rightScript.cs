/*
 * A moving right-arrow note. Clicking it raises DancerManager's right flag and counts the arrow,
 * and a collision with the OverCollider records a miss and destroys it.
 */
using UnityEngine;
using UnityEngine.UI;

public class rightScript : MonoBehaviour {
    public float speed;
    private Rigidbody2D rb;
    private BoxCollider2D box;
    public DancerManager dm;
    // Use this for initialization
    void Start () {
        rb = GetComponent<Rigidbody2D> ();
        box = GetComponent<BoxCollider2D> ();
        // The Dancer object is looked up by name at start, replacing any inspector value.
        dm = GameObject.Find ("Dancer").GetComponent<DancerManager> ();
    }
	
	// Update is called once per frame
	void Update () {
        rb.velocity = new Vector3(0, speed, 0);
        Destroy(this.gameObject, 5);
	}
    void OnMouseDown()
    {
        
        DancerManager.rightarrow = true;
        DancerManager.countArrow++;
        Debug.Log("right hit");
    }
    void OnMouseUp()
    {
        // Disabling the collider after release stops further clicks and the later miss collision.
        box.enabled = false;
    }
    void OnCollisionEnter2D(Collision2D col)
    {

        if (col.gameObject.tag == "OverCollider")
        {
            DancerManager.countMiss++;
            dm.Misses.text = "miss/" + DancerManager.countMiss;
            dm.misses();
            Destroy(this.gameObject);
        }
    }
}

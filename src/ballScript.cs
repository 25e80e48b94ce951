/*
 * Throws a ball with a flick of the first touch. On touch begin, the time and position are
 * recorded; on touch end, the swipe vector divided by its duration becomes a one-time force. A
 * crate hit tells gameControll to count it and spawn the next ball, then removes this ball 0.2
 * seconds later. A "Finish" trigger plays a clip and drops a leaf.
 */
using UnityEngine;

public class ballScript : MonoBehaviour
{
    private Vector2 startPos;
    private Vector2 endPos;
    private Vector2 direction;
    private bool throwAllowed = true;
    [Range(0.05f, 1)]
    public float throwForse = 0.3f;
    private float touchTimeStart, touchTimeFinish, timeInterval;
    private Rigidbody2D rb;
    private AudioSource aud;
    public AudioClip clip, clip1;
    public GameObject leaf;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        aud = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.touchCount > 0)
        {
            if(Input.GetTouch(0).phase == TouchPhase.Began)
            {
                touchTimeStart = Time.time;
                startPos = Input.GetTouch(0).position;
            }
        }
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Ended && throwAllowed )
            {
                touchTimeFinish = Time.time;
                timeInterval = touchTimeFinish - touchTimeStart;
                endPos = Input.GetTouch(0).position;
                // Since direction is start minus end, -direction is the swipe itself. For example,
                // a 200-pixel upward swipe in 0.25 seconds with throwForse 0.3 gives a force of
                // (0, 240).
                direction = startPos - endPos;

                rb.isKinematic = false;
                rb.AddForce(-direction / timeInterval * throwForse);
                // throwAllowed is not set back anywhere here, so each ball throws once, and the
                // body stays kinematic until that throw.
                throwAllowed = false;
            }
        }
    }
    private void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.tag == "Crate")
        {
            aud.PlayOneShot(clip1, 1f);
            gameControll.instance.DecreaseNumberOfBalls();
            Destroy(gameObject, 0.2f);
        }

        if(col.gameObject.tag == "Dirty")
        {
            aud.PlayOneShot(clip1, 1f);
        }
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.gameObject.tag == "Finish")
        {
            aud.PlayOneShot(clip, 1f);
            GameObject newleaf = Instantiate(leaf);
            newleaf.transform.position = transform.position;
        }
    }
        
}

/*
 * Drives a draggable soap object. While idle it is held in a horizontal band, while dragged it
 * follows the pointer, and on release it snaps back, slides left and costs one energy through
 * EnergyManage. While it overlaps a Player or Dirty collider it spawns bubbles every physics step
 * and sets the radish animator value to 7. Dirty contact also calls Dirtyhandler.GET_GIFT_FREE.
 */
using UnityEngine;

public class SoapScrip : MonoBehaviour
{
    private float distance = 10f;
    private float speed = 5f;
    private float speedX = 50f;
    private bool positionActive = true;

    Rigidbody2D rb;
    Vector3 Position;
    public GameObject bubble;
    public Transform bubblePos;
   
    AudioSource buble;
    public AudioClip bubleSound;
    float timer;
    float timeToSpawn = 2.0f;
    public GameObject radishAnimation;
    private Animator anim;
    
    public Dirtyhandler Instant;
    public EnergyManage em;
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        anim = radishAnimation.GetComponent<Animator>();
        buble=GetComponent<AudioSource>();
        

    }

    // Update is called once per frame
    void Update()
    {
        // The clamp keeps x in -4.56..-2.26 only while the object is not dragged. After release,
        // the leftward velocity of 5 units per second carries it from -2.26 to the -4.56 limit in
        // about 0.46 s, where the clamp holds it.
        if (positionActive)
        {
            Position = transform.position;
            Position.x = Mathf.Clamp(Position.x, -4.56f, -2.26f);
            transform.position = Position;
        }
    }
    void OnMouseDrag()
    {
        
        positionActive = false;
        // A depth of 10 sets how far in front of the camera the pointer position is projected.
        Vector3 mousePos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, distance);
        Vector3 objPos = Camera.main.ScreenToWorldPoint(mousePos);
        transform.position = objPos;
    }
    private void OnTriggerStay2D(Collider2D col)
    {
        if (col.gameObject.tag == "Player")
        {
            // timer starts at 0, so the sound plays on the first overlapping step and then at most
            // every 2 seconds, while a bubble spawns on every step.
            timer -= Time.deltaTime;

            if (timer <= 0)
            {
                buble.PlayOneShot(bubleSound,1f);
                timer = timeToSpawn;
                
            }
            GameObject GO = Instantiate(bubble);
            GO.transform.position = bubblePos.transform.position;
            anim.SetInteger("radish", 7);

        }
        if (col.gameObject.tag == "Dirty")
        {
            GameObject GO = Instantiate(bubble);
            GO.transform.position = bubblePos.transform.position;
            anim.SetInteger("radish", 7);
            Instant.GET_GIFT_FREE();
        }

    }
    void OnTriggerExit2D(Collider2D col)
    {
        if (col.gameObject.tag == "Player")
        {
            // Only a Player exit resets the animator to 0; leaving a Dirty collider keeps the
            // value at 7.
            anim.SetInteger("radish", 0);
        }
    }
 
    void OnMouseUp()
    {
        positionActive = true;
        // The Vector2 converts with z = 0, so the drag depth is discarded.
        transform.localPosition = new Vector2(-2.26f, -2.55f);
        MoveBackWard();
        em.DcreaseEnergy(1);

    }
    void MoveForward(float speedx)
    {
        rb.velocity = new Vector2(speed, 0);

    }
    void moveBack(float speedx)
    {
        rb.velocity = new Vector2(-speed, 0);
    }
    public void MoveForward()
    {
        MoveForward(speedX);
    }
    public void MoveBackWard()
    {
        moveBack(speedX);
    }




}

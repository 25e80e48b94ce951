/*
 * A draggable piece that follows the pointer through level layouts held in lvlArray. Reaching the
 * finish trigger advances the level counter in lvls[0], cycling 0 to 8, and FixedUpdate swaps
 * which layout is active. Touching a crate pops the piece, plays a sound, removes it and shows the
 * loser panel and an ad.
 */
using UnityEngine;
using System.Collections;

public class playerController : MonoBehaviour {

    private Animator anim;
    private AudioSource sound;
    public AudioClip aud;
    public GameObject LoserPanel;

    public GameObject[] lvlArray;
    public int[] lvls;

    private CircleCollider2D collide;
    private float Distance = 10f;
    private bool drag = true;

    public MyAds ma;
    // Use this for initialization
    void Start () {
        anim = GetComponent<Animator>();
        sound = GetComponent<AudioSource>();
        collide = GetComponent<CircleCollider2D>();
    }
	
	// Update is called once per frame
	void FixedUpdate () {
        // Only lvls[0] is read. A value n turns off layout n-1 and turns on layout n, so 3 hides
        // lvlArray[2] and shows lvlArray[3]; 0 hides lvlArray[8] and shows lvlArray[0], which
        // needs at least nine layouts.
        for (int i = 0; i < 1; i++)
        {
            if (lvls[i] == 1)
            {
                
                lvlArray[0].SetActive(false);
                lvlArray[1].SetActive(true);
            }
            if (lvls[i] == 2)
            {

                lvlArray[1].SetActive(false);
                lvlArray[2].SetActive(true);
            }
            if (lvls[i] == 3)
            {

                lvlArray[2].SetActive(false);
                lvlArray[3].SetActive(true);
            }
            if (lvls[i] == 4)
            {

                lvlArray[3].SetActive(false);
                lvlArray[4].SetActive(true);
            }
            if (lvls[i] == 5)
            {

                lvlArray[4].SetActive(false);
                lvlArray[5].SetActive(true);
            }
            if (lvls[i] == 6)
            {

                lvlArray[5].SetActive(false);
                lvlArray[6].SetActive(true);
            }
            if (lvls[i] == 7)
            {

                lvlArray[6].SetActive(false);
                lvlArray[7].SetActive(true);
            }
            if (lvls[i] == 8)
            {

                lvlArray[7].SetActive(false);
                lvlArray[8].SetActive(true);
            }
            if (lvls[i] == 0)
            {

                lvlArray[8].SetActive(false);
                lvlArray[0].SetActive(true);
            }
          
        }
    }
    void OnMouseDrag()
    {
        if (drag)
        {
            // The pointer is placed 10 units in front of the main camera before conversion to a
            // world position.
            Vector3 v3 = new Vector3(Input.mousePosition.x, Input.mousePosition.y, Distance);
            Vector3 v = Camera.main.ScreenToWorldPoint(v3);
            transform.position = v;
        }


    }
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "FinishColl") {
            drag = false;
            StartCoroutine(Complete());
            for (int i = 0; i < 1; i++)
            {
                // Past 8 the counter wraps to 0, so 8 becomes 9 and then 0.
                lvls[i]++;
                if (lvls[i] > 8)
                {
                    lvls[i] = 0;
                }
            }
        }
        if(col.gameObject.tag == "Crate")
        {
            anim.Play("Pop");
            sound.PlayOneShot(aud, 1f);
            Destroy(this.gameObject, 0.5f);
            LoserPanel.SetActive(true);
            ma.showAds();


        }
    }
    IEnumerator Complete()
    {
        // Turning the collider off first keeps the finish trigger from firing again while the
        // piece is moved back and dragging is blocked.
        collide.enabled = false;
        yield return new WaitForSeconds(0.5f);
        transform.localPosition = new Vector2(1.214f, -4.46f);
        yield return new WaitForSeconds(1f);
        drag = true;
        collide.enabled = true;
    }
}

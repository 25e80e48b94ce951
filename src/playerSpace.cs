/*
 * Controls the player ship. It follows the pointer while dragged and fires on a fixed interval,
 * with the number of bullets per volley set by bulletLvl[0], which lvlUpBullet raises through
 * lvlUp. Hitting a Finish collider plays the destroy animation, calls MyAds.showAds, shows the
 * game-over panel and removes the player.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class playerSpace : MonoBehaviour
{
    public GameObject bullet;
    public float maxTimerForBullet;
    public float timer;
    float distance = 5f;
    private Animator anim;
    /// <summary>
    /// Only index 0 is read. Values 0, 1 and 2 give one, two and three bullets per volley, and any
    /// other value fires nothing.
    /// </summary>
    public int[] bulletLvl;

    public MyAds ad;
    public GameObject gameOverPanel;

    public Transform bullPos1;
    public Transform bullPos2;
    public Transform bullPos2by2;
    public Transform bullPos3;
    public Transform BullPos3b3;
    public Transform BullPos3by3;
  

    // Start is called before the first frame update
    void Start()
    {
        timer=maxTimerForBullet;
        anim = GetComponent<Animator>();


    }

    // Update is called once per frame
    void Update()
    {
        timer -= Time.deltaTime;

        // For example, with maxTimerForBullet at 0.5 and level 2, three bullets spawn twice a
        // second.
        if (timer <= 0)
        {

            for (int i=0; i<1; i++)//1 due to spesific spawn position
            {
               
                if (bulletLvl[i] ==0 )
                {
                    
                    GameObject shot1 = Instantiate(bullet);
                    shot1.transform.position = bullPos1.transform.position;
                   

                }
                if (bulletLvl[i]  == 1)
                {
                    GameObject shot1 = Instantiate(bullet); GameObject shot2 = Instantiate(bullet);
                    shot1.transform.position = bullPos2.transform.position; shot2.transform.position = bullPos2by2.transform.position;
                }
                if (bulletLvl[i] == 2)
                {
                    GameObject shot1 = Instantiate(bullet); GameObject shot2 = Instantiate(bullet); GameObject shot3 = Instantiate(bullet);
                    // Each level uses its own spawn transforms, six in all, so every one must be
                    // assigned for all levels to fire.
                    shot2.transform.position = bullPos3.transform.position; shot1.transform.position = BullPos3b3.transform.position;  shot3.transform.position = BullPos3by3.transform.position;
                }

            }

            timer =maxTimerForBullet;
               
        }
        
        
   }

        void OnMouseDrag()
        {

            // A depth of 5 keeps the ship on the plane 5 units in front of the camera while it
            // follows the pointer.
            Vector3 mousePos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, distance);
            Vector3 objPos = Camera.main.ScreenToWorldPoint(mousePos);
            transform.position = objPos;

        }
        void OnTriggerEnter2D(Collider2D enem)
        {
            if (enem.gameObject.tag == "Finish")
            {
                anim.Play("plDestroy");
                ad.showAds();
                Debug.Log("ad success");
                gameOverPanel.SetActive(true);
                // The object stays alive for 0.3 s after plDestroy starts playing.
                Destroy(gameObject, 0.3f);


        }
   
        }
        public void lvlUp()
        {
            for (int i = 0; i < 1; i++)//1 due to spesific spawn position
            {
                // Caps the level at 2; further pickups leave it unchanged.
                if (bulletLvl[i] < 2)
                {
                    bulletLvl[i] = bulletLvl[i] + 1;
                }
            }

        }
}

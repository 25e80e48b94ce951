/*
 * Holds the earth's health as a percentage, which DcreaseH lowers. DcreaseH picks the damage
 * animation and plays a sound and an ad at zero. While health stays at or below zero, Update shows
 * game over, plays "explode" and destroys every object tagged "Respawn" on each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class earthPercent : MonoBehaviour
{
    public static earthPercent healthInstance;
    public int maxHealt;
    public int currHealth;
    public Text healtTxt;

    public GameObject gameoverPanel;

    private Animator anim;
    private AudioSource aud;
    public AudioClip clip;


    public MyAds ad;
    // Start is called before the first frame update
    void Start()
    {
        healthInstance = this;
        currHealth = maxHealt;
        healtTxt.text =currHealth + "%";
        anim = GetComponent<Animator>();
        aud = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {

        if(currHealth <= 0)
        {
            gameoverPanel.SetActive(true);
            anim.Play("explode");
            GameObject[] respawns = GameObject.FindGameObjectsWithTag("Respawn");
            foreach (GameObject i in respawns)

            {
                Destroy(i);
            }
        }

    }

    public void DcreaseH( int amaount)
    {
        currHealth -= amaount;

        healtTxt.text = currHealth + "%";
        if(currHealth <= 0)
        {
            aud.PlayOneShot(clip, 1f);
            ad.showAds();
        }
        // This is not an else, so it also runs at or below zero. For example, 100 minus 120 gives
        // -20: the sound and ad play, then "earth50" plays until the next Update plays "explode".
        if(currHealth <= 50)
        {
            anim.Play("earth50");
        }

     
    }

}

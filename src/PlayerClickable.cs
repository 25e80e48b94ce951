using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Handles taps on the radish: each tap costs 1 energy and plays one of five random reactions,
/// limited to one tap per second.
/// </summary>
public class PlayerClickable : MonoBehaviour
{
    public int[] RandomAnim;
    int Index;

    //Reference Animator (player) Taruh dalam awake/start
    Animator anim;
    AudioSource aud;

    //inspector 
    public AudioClip laugh;
    public AudioClip think;
    public AudioClip hello;

    public bool Buttonfalse;
    public bool NOenergy;
    public bool countingAnim;
    public EnergyManage en;
    public static bool NoFood;

     public bool NoHeart;
     public bool WhenPotined;

    //for leafs
    public GameObject leafs;
    public Transform leafPos;

    //For hunger
    public HungerManage hm;

    //for spit
    public GameObject spit;
    public Transform spitPos;

    private void Awake()
    {
        // Sets the time scale back to normal in case a scene that was left had paused it, because
        // the WaitForSeconds delays below depend on it.
        Time.timeScale = 1f;
    }

    void Start()
    {
        anim = GetComponent<Animator>();
        aud = GetComponent<AudioSource>();
        countingAnim = true;
        // Hunger is found by tag here, so any hm set in the inspector is replaced.
        hm = GameObject.FindWithTag("Hung").GetComponent<HungerManage>();
        
    }
    void FixedUpdate()
    {
        //give a button false if have no energy
        if (NOenergy == true)
        {
            // The blocks below only switch Buttonfalse off, so no energy, no food or no health
            // each leaves the tap with its own face alone.
            Buttonfalse = false;
        }
        else
        {
            Buttonfalse = true;
        }

        //give a button false if have no food
        if (NoFood == true)
        {
            Buttonfalse = false;
        }

        //give a button false if have no health
        if (NoHeart == true)
        {
            // With no health, the radish stays in animation state 5 until a potion sets
            // WhenPotined.
            anim.SetInteger("radish", 5);
            Buttonfalse = false;
            NOenergy = false;
        }
        else
        {
            NoHeart = false;
        }

        if(WhenPotined==true)
        {
            anim.SetInteger("radish", 0);
            WhenPotined = false;
        }
        else
        {
            WhenPotined = false;
        }
       
    }
   

    //for clicking the radish
    void OnMouseDown()
    {
        //when button clickable
        if (Buttonfalse==true)
        {
            en.DcreaseEnergy(1);

            if (countingAnim == true)
            {
                countingAnim = false;
                StartCoroutine(ButtonToTrue());

                // The loop runs once; the value is written at Index, which is never changed, but
                // it is read at i, so the lookups match only while Index and i are both 0.
                for (int i = 0; i < 1; ++i)
                {
                    // The upper bound is exclusive for ints, which gives results from 1 to 5, one
                    // for each branch below.
                    RandomAnim[Index] = Random.Range(1, 6);
                    // The laugh reaction is the only one that does not cost hunger.
                    if (RandomAnim[i] == 1)
                    {
                        anim.SetInteger("radish", 2);
                        StartCoroutine(BackToIdle());
                        hm.DcreaseHunger(1);
                    }

                    if (RandomAnim[i] == 2)
                    {
                        
                        anim.SetInteger("radish", 3);
                        StartCoroutine(BackToIdle());
                        aud.PlayOneShot(laugh, 1f);

                        GameObject newleaf = Instantiate(leafs);
                        newleaf.transform.position = leafPos.transform.position;
                    }

                    if (RandomAnim[i] == 3)
                    {
                        anim.SetInteger("radish", 8);
                        StartCoroutine(BackToIdle());
                        aud.PlayOneShot(hello, 1f);
                        hm.DcreaseHunger(1);
                    }

                    if (RandomAnim[i] == 4)
                    {
                        anim.SetInteger("radish", 9);
                        StartCoroutine(BackToIdle());
                        aud.PlayOneShot(think, 1f);
                        hm.DcreaseHunger(1);
                    }

                    if (RandomAnim[i] == 5)
                    {
                        anim.SetInteger("radish", 4);
                        GameObject spits = Instantiate(spit);
                        spits.transform.position = spitPos.transform.position;
                        StartCoroutine(BackToIdle());
                        hm.DcreaseHunger(1);
                    }
                }
            }
           
        }
        //when energy false
        if (NOenergy == true)
        {
            anim.SetInteger("radish", 4);
            StartCoroutine(BackToIdle());
            
        }

        //when no food
        if(NoFood==true)
        {
            anim.SetInteger("radish", 12);
            StartCoroutine(BackToIdle());
        }
        

    }


    //when done back to idle
     public IEnumerator BackToIdle()
    {
        yield return new WaitForSeconds(1);
        anim.SetInteger("radish", 0);
    }

    //to be able to click again after a delay
     IEnumerator ButtonToTrue()
    {
        yield return new WaitForSeconds(1);
        countingAnim = true;
    }

}

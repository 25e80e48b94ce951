/*
 * Drives the pet's main-screen buttons: a sleep and wake toggle, show and hide calls for the
 * panels, and the mini-game launchers. Sleeping sets two flags one frame later through a
 * coroutine. Update then reads those flags each frame, spawning zzz effects on one countdown and
 * adding energy on another. Each mini-game button loads its scene and lowers hunger by one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PanelButtonsManager : MonoBehaviour
{
    //Radish Animator
    public GameObject Radish;
    private Animator anim;

    //fot sleeping animation
    public GameObject ButtonnAwake;
    public GameObject zzz;
    public Transform zPosition;
    /// <summary>
    /// Seconds between zzz spawns; the countdown is reloaded from this value each time one spawns.
    /// </summary>
    public float timeToShow;
    /// <summary>
    /// Countdown to the next zzz. Waking does not reset it, so the next sleep resumes from whatever
    /// time was left.
    /// </summary>
    public float timer;
    public bool WhenSleep;

    //for energy manage
    public float timeToCharge;
    /// <summary>
    /// Countdown to the next +1 energy. With timeToCharge at 3, energy rises by 20 a minute while
    /// charging.
    /// </summary>
    public float chargeTime;
    private bool whenFullEnergy;

    //reference for Energy manage script
    public EnergyManage em;
    //reference for soap script
    public SoapScrip sp;

    public GameObject Shops;
    public GameObject Medcines;
    public GameObject FoodPanel;

    public GameObject GameSelectPanel;

    public HungerManage hm;

    // Start is called before the first frame update
    void Start()
    {
        
        anim = Radish.GetComponent<Animator>();
        sp = sp.GetComponent<SoapScrip>();
        hm = hm.GetComponent<HungerManage>();

    }


    // Update is called once per frame
    void Update()
    {
        //for sleeping
        if (WhenSleep == true)
        {
            timer = timer - Time.deltaTime;
            // With timeToShow at 2, one zzz spawns every 2 seconds. A timer that starts at 0 or
            // below spawns one on the first sleeping frame.
            if (timer <= 0)
            {
                GameObject z = Instantiate(zzz);
                z.transform.position = zPosition.transform.position;
                timer = timeToShow;
            }
            // This is written every frame while asleep, so any other value set on this parameter,
            // such as from PlayerClickable, is overwritten on the next frame until AwakeButton
            // runs.
            anim.SetInteger("radish", 6);
        }

        //For Energy manage
        if(whenFullEnergy==true)
        {
            chargeTime -= Time.deltaTime;
            if(chargeTime <= 0)
            {
                em.Increase(1);
                chargeTime = timeToCharge;
            }

        }
        // This runs whether or not charging is on, and it tests equality only, so charging stops
        // just when currEnergy reads exactly 55.
        if(em.currEnergy==55)
        {
            whenFullEnergy = false;
        }
    }

    //Sleeping
    public void SleeButton()
    {
        StartCoroutine(SleepTime());
        ButtonnAwake.SetActive(true);
    }
    
    /// <summary>
    /// It waits one frame before setting both flags, so the sleep and charge work in Update starts
    /// on the frame after the press.
    /// </summary>
    IEnumerator SleepTime()
    {
        yield return null;
        WhenSleep = true;
        whenFullEnergy = true;
    }
    

    //Awake
    public void AwakeButton()
    {
        // Clears both flags directly and resets the animator parameter to 0. The chargeTime and
        // timer values are left where they were.
        ButtonnAwake.SetActive(false);
        anim.SetInteger("radish", 0);
        WhenSleep = false;
        whenFullEnergy = false;
    }

    //Soap
    public void SoapSee()
    {
        sp.MoveForward();
    }

    //shop
    public void ShopActive()
    {
        Shops.SetActive(true);
    }
    public void ShopInactive()
    {
        Shops.SetActive(false);
    }

    //MedBtn
    public void MedActive()
    {
        Medcines.SetActive(true);
    }
    public void MedInactive()
    {
        Medcines.SetActive(false);
    }

    //FoodBtn
    public void FoodActive()
    {
        FoodPanel.SetActive(true);
    }
    public void FoodInactive()
    {
        FoodPanel.SetActive(false);
    }

    //GamePanelbtn
    public void GamePanelActive()
    {
        GameSelectPanel.SetActive(true);
    }
    public void GamePanelInactive()
    {
        GameSelectPanel.SetActive(false);
    }

    public void EscapeGameBtn()
    {
        // LoadScene takes effect on the next frame, so the hunger call below still runs on this
        // object. Every game button uses this same load-then-decrease order.
        SceneManager.LoadScene("EscapeGame");
        hm.DcreaseHunger(1);
    }
    public void BalloonGameBtn()
    {
        SceneManager.LoadScene("Balloon Pop");
        hm.DcreaseHunger(1);
    }
    public void BowGame()
    {
        SceneManager.LoadScene("BowShot");
        hm.DcreaseHunger(1);
    }

    public void FingerDanceBtn()
    {
        SceneManager.LoadScene("FingerDance");
        hm.DcreaseHunger(1);
    }

    public void CatchGameBtn()
    {
        SceneManager.LoadScene("CathingGame");
        hm.DcreaseHunger(1);
    }
    public void StickersGame()
    {
        SceneManager.LoadScene("Stickers");
        hm.DcreaseHunger(1);
    }
    public void SpaceBiltzGame()
    {
        SceneManager.LoadScene("SpaceBlitz");
        hm.DcreaseHunger(1);
    }
    public void BrickBreakerGame()
    {
        SceneManager.LoadScene("BrickBreaker");
        hm.DcreaseHunger(1);
    }
    public void Workshop()
    {
        SceneManager.LoadScene("WorkShop");
        hm.DcreaseHunger(1);
    }
    public void saveEarthGame()
    {
        SceneManager.LoadScene("SaveEarth");
        hm.DcreaseHunger(1);
    }
    public void Basketball()
    {
        SceneManager.LoadScene("Basketball");
        hm.DcreaseHunger(1);
    }
}

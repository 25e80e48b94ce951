/*
 * Holds a stock of 20 shots. Each shot is released by mouse-up on this object's collider, with a
 * one-second lock between shots. When the stock runs out, a game-over panel and an ad request
 * follow. Projectiles call back the hit methods, which flash a message for a second, and
 * countingLvl, which cycles lvlNo[0] through 0–4. Update reads that index every frame to switch
 * which level object is shown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class BowSpawnManager : MonoBehaviour
{
    public Text BowNumTxt;
    public int CurBow;
    /// <summary>
    /// The value is private and fixed in code, so the inspector cannot change the starting stock.
    /// </summary>
    private int MaxBow = 20;
    public GameObject bow;
    public Transform bowPos;
    public GameObject panelGameover;
    public Text randomText;
    private bool BforeRelease = true;
    private BoxCollider2D collide;
    private AudioSource aud;
    public AudioClip clip;
    /// <summary>
    /// lvlObject needs at least five entries (indices 0 to 4) and lvlNo at least one; only lvlNo[0]
    /// is ever read or changed.
    /// </summary>
    public GameObject[] lvlObject;
    public int[] lvlNo;
    public MyAds ma;
    // Start is called before the first frame update
    void Start()
    {
        aud = GetComponent<AudioSource>();
        CurBow = MaxBow;
        BowNumTxt.text = "=" + CurBow;
        collide = GetComponent<BoxCollider2D>();
    }
    // Update is called once per frame
    void Update()
    {
        {
             // The loop runs once, for index 0. Each value shows its own object and hides the one
             // before it; for example, wrapping from 4 to 0 hides lvlObject[4] and shows
             // lvlObject[0]. The same SetActive calls repeat every frame.
             for(int i = 0 ; i < 1 ;i++)
            {
                if(lvlNo[i] == 0)
                {
                    lvlObject[0].SetActive(true);
                    lvlObject[4].SetActive(false);
                }
                if(lvlNo[i] == 1)
                {
                    lvlObject[0].SetActive(false);
                    lvlObject[1].SetActive(true);
                }
                if(lvlNo[i] ==2)
                {
                    lvlObject[1].SetActive(false);
                    lvlObject[2].SetActive(true);
                }
                if(lvlNo[i] == 3)
                {
                    lvlObject[2].SetActive(false);
                    lvlObject[3].SetActive(true);
                }
                if(lvlNo[i] == 4)
                {
                    lvlObject[3].SetActive(false);
                    lvlObject[4].SetActive(true);
                }

            }
            
        }

    }
    public void countingLvl()
    {
        for (int i = 0; i < 1; i++)
        {
            lvlNo[i]++;
            // Wraps after the last level, so 4 becomes 5 and then 0.
            if(lvlNo[i] > 4)
            {
                lvlNo[i] = 0;
            }
        }
    }
    private void OnMouseUp()
    {
        // The flag is cleared here and set back by toRelaseAgain a second later, so clicks during
        // that second spawn nothing.
        if (BforeRelease)
        {
            aud.PlayOneShot(clip, 1f);
            BforeRelease = false;
            DcreaseBow();
            GameObject newBow = Instantiate(bow);
            newBow.transform.position = bowPos.transform.position;
            StartCoroutine(toRelaseAgain());
        }
    }
    private void DcreaseBow()
    {
        CurBow--;
        BowNumTxt.text = "=" + CurBow;
        // The 20th release brings the stock to zero, and its projectile is still spawned after
        // this call. toRelaseAgain still sets the flag back a second later. Further releases stop
        // because PanelTimer turns off the collider that OnMouseUp needs.
        if (CurBow <= 0)
        {
            
           CurBow = 0;
            BowNumTxt.text = "=" + CurBow;
            BforeRelease = false;
            StartCoroutine(PanelTimer());
        }
        
    }
    IEnumerator toRelaseAgain()
    {
        yield return new WaitForSeconds(1);
        BforeRelease = true;
    }
    IEnumerator PanelTimer()
    {
        // The panel appears half a second after the last shot.
        yield return new WaitForSeconds(0.5f);
        panelGameover.SetActive(true);
        collide.enabled = false;
        ma.showAds();
    }
    public void whiteHit()
    {
        randomText.text = "Try your Best!";
        StartCoroutine(noTxt());
    }
    public void redHit()
    {
        randomText.text = "Try and try!";
        StartCoroutine(noTxt());
    }
    public void greenHit()
    {
        randomText.text = "Great!";
        StartCoroutine(noTxt());
    }
    public void yellowHit()
    {
        randomText.text = "Awesome!";
        StartCoroutine(noTxt());
    }
    IEnumerator noTxt()
    {
        // Each hit starts its own clear, so an earlier coroutine can wipe a newer message before
        // its full second.
        yield return new WaitForSeconds(1f);
        randomText.text = string.Empty;
    }
    public void restart()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
    public void exit()
    {
        SceneManager.LoadScene("Main");
    }
}

/*
 * Plays a dancer animation chosen by four static direction flags set by other code. Static
 * counters track hit arrows and misses, and praise banners appear at 10, 15 and 20 hits.
 * FixedUpdate maps a set flag to an integer on the "dance" parameter. It then starts a coroutine
 * that clears every flag and returns the parameter to 0 one frame later. Ten misses show the
 * game-over panel, set timer.finish, destroy arrows tagged "arrow" and stop the spawner's audio.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class DancerManager : MonoBehaviour
{
    private Animator anim;
    /// <summary>
    /// Static fields keep their values across scene reloads, which is why Start resets both
    /// counters; these flags are not reset there.
    /// </summary>
    public static bool rightarrow = false;
    public static bool leftarrow, uparrow, downarrow;
    public GameObject awesome, exctiing, goodjob;
    public MyAds ma;
    // Start is called before the first frame update
    void Start()
    {
       
        anim = GetComponent<Animator>();
        countMiss = 0;
        Misses.text = "miss/" + countMiss;
        countArrow = 0;
    }
    public static  int countArrow;
    public Text countTxt;
    public GameObject leaf;
    public Transform leafPos;
    public static int countMiss;
    public Text missTxt, Misses;
    public GameObject panelGameOver;
    public ArrowSpawn ars;
    void FixedUpdate()
    {
        // StartCoroutine runs backToidle up to its first yield at once. The first set flag
        // therefore clears all four, the later checks in this step fail, and right takes priority
        // over left, up and down.
        if(rightarrow)
        {
            anim.SetInteger("dance",4);
            StartCoroutine(backToidle());
        }
        if(leftarrow)
        {
            anim.SetInteger("dance", 2);
            StartCoroutine(backToidle());
        }
        if (uparrow)
        {
            anim.SetInteger("dance", 1);
            StartCoroutine(backToidle());
        }
        if (downarrow)
        {
            anim.SetInteger("dance", 3);
            StartCoroutine(backToidle());
        }
        // Checked from 20 down. At 20 the count drops to 0 before the 15 and 10 checks, and a leaf
        // spawns. While the count stays at 10 or 15, each physics step reactivates the banner and
        // starts another backTxt.
        if (countArrow == 20)
        {
            awesome.SetActive(true);
            StartCoroutine(backTxt());
            countArrow = 0;
            GameObject newleaf = Instantiate(leaf);
            newleaf.transform.position = leafPos.transform.position;
        }
        if (countArrow == 15)
        {
            goodjob.SetActive(true);
            StartCoroutine(backTxt());
        }
        if (countArrow == 10)
        {
            exctiing.SetActive(true);
            StartCoroutine(backTxt());
        }
        // Ten misses end the game; it keeps running each step because countMiss is not reset, and
        // the ad is asked for once, before the panel is up.
        if (countMiss >= 10)
        {
            if (!panelGameOver.activeSelf)
                ma.showAds();
            panelGameOver.SetActive(true);
            timer.finish = true;
            GameObject[] arrows = GameObject.FindGameObjectsWithTag("arrow");
            foreach (GameObject x in arrows)
            {
                Destroy(x);
            }
            ars.aud.Stop();
        }
    }
    IEnumerator backToidle()
    {
        rightarrow = false;
        leftarrow = false;
        uparrow = false;
        downarrow = false;
        yield return null;
        // Zero is the idle state; above, 1 is up, 2 left, 3 down and 4 right.
        anim.SetInteger("dance",0);
    }
    IEnumerator  backTxt()
    {
        yield return new WaitForSeconds(1f);
        exctiing.SetActive(false);
        goodjob.SetActive(false);
        awesome.SetActive(false);
    }
    public void misses()
    {
        missTxt.text = "missed!";
        StartCoroutine(backTxtmiss());
    }
    IEnumerator backTxtmiss()
    {
        yield return new WaitForSeconds(1f);
        missTxt.text = string.Empty;
    }
    public void refresh()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
    public void Menu()
    {
        SceneManager.LoadScene("Main");
    }

}

/*
 * Runs a timed "Ready / Set / Go" countdown on a text label, then spawns four arrow prefabs, each
 * at its own transform and on its own repeating timer. Start launches the countdown coroutine.
 * Only when that coroutine finishes does the ready flag let Update spawn anything; at the same
 * moment the audio plays and the linked timer restarts. Each lane's timer field is reduced by
 * frame time and set back to that lane's max after a spawn.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ArrowSpawn : MonoBehaviour
{
    public GameObject Arrowright;
    public GameObject Arrowleft;
    public GameObject Arrowup;
    public GameObject Arrowdown;
    public Transform right, left, up, down;
    public float RmaxTime, Rtimer, LmaxTime, Ltimer, DmaxTime, Dtimer, UmaxTime, Utimer;
    public Text startTxt;
    private bool ready = false;
    public AudioSource aud;
    public timer t;
    // Start is called before the first frame update
    void Start()
    {
        aud = GetComponent<AudioSource>();
       
        StartCoroutine(readyset());
        
    }
    IEnumerator readyset()
    {
        // The countdown lasts 3.5 seconds in all: three one-second steps, then half a second
        // showing "Go!" before the text is cleared.
        yield return new WaitForSeconds(1f);
        startTxt.text = "Ready!";
        yield return new WaitForSeconds(1f);
        startTxt.text = "Set!";
        yield return new WaitForSeconds(1f);
        startTxt.text = "Go!";
        yield return new WaitForSeconds(0.5f);
        startTxt.text = string.Empty;
        ready = true;
        aud.Play();
        t.restartTimer();
    }
    // Update is called once per frame
    void Update()
    {
        if (ready)
        {
            // The inspector value of Rtimer is the delay before the first right arrow after "Go!".
            // For example, Rtimer 0.5 and RmaxTime 2 spawn at 0.5, 2.5 and 4.5 seconds. The timer
            // is set back to the max rather than having it added, so any overshoot below zero is
            // dropped each cycle, and a max of zero spawns one arrow per frame.
            Rtimer -= Time.deltaTime;
            if (Rtimer <= 0)
            {
                GameObject newArrow = Instantiate(Arrowright);
                newArrow.transform.position = right.transform.position;
                Rtimer = RmaxTime;
            }
            Ltimer -= Time.deltaTime;
            if (Ltimer <= 0)
            {
                GameObject newArrow = Instantiate(Arrowleft);
                newArrow.transform.position = left.transform.position;
                Ltimer = LmaxTime;
            }
            Dtimer -= Time.deltaTime;
            if (Dtimer <= 0)
            {
                GameObject newArrow = Instantiate(Arrowdown);
                newArrow.transform.position = down.transform.position;
                Dtimer = DmaxTime;
            }
            Utimer -= Time.deltaTime;
            if (Utimer <= 0)
            {
                GameObject newArrow = Instantiate(Arrowup);
                newArrow.transform.position = up.transform.position;
                Utimer = UmaxTime;
            }
        }

        
    }
}

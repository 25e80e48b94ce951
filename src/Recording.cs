/*
 * Records five seconds from the default microphone, then plays the clip back while the radish
 * animates. StartRecording checks FalseTheBtn, starts capture and lowers hunger by one. playVoice
 * waits out the clip, plays it and swaps the record image for the play image. After three more
 * seconds it resets the animator and opens the button again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Recording : MonoBehaviour
{
    AudioSource aud;

    bool RecSuccessfull;

    bool FalseTheBtn;
    
    public GameObject recordImage;
    public GameObject playImage;

    //for delay
    public GameObject radish;
    Animator anim;

    //For Hunger
    public HungerManage hm;

    void Start()
    {
        aud = GetComponent<AudioSource>();
        anim = radish.GetComponent<Animator>();

        FalseTheBtn = true;
        hm = GameObject.FindWithTag("Hung").GetComponent<HungerManage>();


    }

    void FixedUpdate()
    {
      
    }

    //Record Voice
    void RecordVoice()
    {
        // Uses the default device, no looping, and 5 seconds at 44100 Hz. The 5 matches the first
        // wait in playVoice, so playback starts once the clip is full.
        aud.clip = Microphone.Start(null, false, 5, 44100);

        // One playVoice coroutine starts while the device has not yet advanced, as just after
        // Start, and also when there is no microphone.
        if (Microphone.GetPosition(null) <= 0)
        {
            StartCoroutine(playVoice());
        }
    }

    //startrecord
    public void StartRecording()
    {
        if(FalseTheBtn==true)
        {
            RecordVoice();
            hm.DcreaseHunger(1);
            FalseTheBtn = false;
            recordImage.SetActive(true);
            Debug.Log("false Button success!");

        }
        
    }

    //playvoice
    IEnumerator playVoice()
    {
        yield return new WaitForSeconds(5);
        aud.Play();
        StartCoroutine(DelayAnim());
        recordImage.SetActive(false);
        playImage.SetActive(true);
        yield return new WaitForSeconds(3);
        
        anim.SetInteger("radish", 0);
        FalseTheBtn = true;
        playImage.SetActive(false);
        Debug.Log("stoprecord success!");
    

    }

    //animationdelay
    IEnumerator DelayAnim()
    {
        
        // This runs alongside playVoice, so the animator gets 1 about 0.1 s into playback and is
        // set back to 0 by playVoice at about 3 s.
        yield return new WaitForSeconds(0.1f);
        anim.SetInteger("radish", 1);
        Debug.Log("playrecord success!");
    }

}

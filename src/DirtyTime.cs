/*
 * Runs the one-hour countdown to a free gift, keeping its remaining seconds and its claim flag in
 * Dirtyhandler's static fields. At startup it takes the time passed since the saved exit time off
 * the remaining time, or marks the gift claimable if more than the full wait has passed. While the
 * gift is unclaimed, Update then counts down by frame time and shows hh:mm:ss in giftTimeText.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class DirtyTime : MonoBehaviour
{

    public Text giftTimeText;

    public static string startTimer;

    private bool needTime;

    public static float totalTimeToWait;

    public static DirtyTime Instance;

    void Start()
    {
        
// Set before checkPastTime, which compares the time away against it.
totalTimeToWait = 3600f;

		startTimer = string.Empty;

        if (checkPastTime())
            needTime = true;

    }
    void Awake()
    {
        Instance = this;

    }



    bool checkPastTime()
    {

        // A missing or default exit time counts as leaving now, so the elapsed time is zero.
        if (Dirtyhandler.DateOfExit == string.Empty || Dirtyhandler.DateOfExit == new DateTime().ToString())
            Dirtyhandler.DateOfExit = DateTime.Now.ToString();

        DateTime dtInstPrevious = DateTime.Parse(Dirtyhandler.DateOfExit);


        if (DateTime.Now.Subtract(dtInstPrevious).TotalSeconds > totalTimeToWait)
        {
            Dirtyhandler.restGiftTimer = 0;
            Dirtyhandler.canGetGift = "y";
            PlayerPrefs.SetString("canGetGift", Dirtyhandler.canGetGift);

            return false;
        }
        else
        {
            // Time away comes off the remaining time: 3000 s left and 1200 s away leaves 1800 s,
            // shown as 00:30:00.
            timeCount((float)DateTime.Now.Subtract(dtInstPrevious).TotalSeconds);
            return true;
        }
    }

    void Update()
    {

        if (startTimer != "y")
        {
            if (DateTime.Now.Subtract(DateTime.Now).Days == 0 && needTime == true)
            {
                startTimer = "y";
            }
        }

        if (startTimer == "y" && Dirtyhandler.canGetGift == string.Empty)
        {
            timeCount(Time.deltaTime);
        }


        if (this.gameObject.activeSelf && Dirtyhandler.canGetGift == "y")
        {
            giftTimeText.text = "00:00:00";
        }


    }
    void timeCount(float tick)
    {

        // A spent or unset remainder restarts at the full 3600 s before the tick is taken.
        if (Dirtyhandler.restGiftTimer <= 0)
        {
            ResetTimer();

        }

        Dirtyhandler.restGiftTimer -= tick;

        int hours = Mathf.FloorToInt(Dirtyhandler.restGiftTimer / 3600);
        int mins = Mathf.FloorToInt((Dirtyhandler.restGiftTimer - (hours * 3600)) / 60);
        int sec = Mathf.FloorToInt(Dirtyhandler.restGiftTimer - (hours * 3600) - (mins * 60));

        giftTimeText.text = string.Format("{0:00}:{1:00}:{2:00}", hours, mins, sec);

        if (Dirtyhandler.restGiftTimer <= 1)
        {
            Dirtyhandler.canGetGift = "y";
            PlayerPrefs.SetString("canGetGift", Dirtyhandler.canGetGift);

        }
    }
    void ResetTimer()
    {
        Dirtyhandler.restGiftTimer = totalTimeToWait;

        giftTimeText.text = "00:00:00";
    }

    void OnApplicationQuit()
    {

        Dirtyhandler.DateOfExit = DateTime.Now.ToString();
    }
}

/*
 * Holds the gift state that DirtyTime counts with, loads it from PlayerPrefs in Awake and saves it
 * on quit or disable. When the gift is claimable it shows the dirty object. GET_GIFT_FREE claims
 * the gift, plays the animation, restarts the hour and spawns a leaf.
 */
using UnityEngine;

using System.Collections;

using System;

public class Dirtyhandler : MonoBehaviour
{
    public GameObject dirty;
    public GameObject leaf;
    public GameObject poop;
    public Transform lefPos;
    public static string DateOfExit;

    public static float restTimer;

    public static float restGiftTimer;

    public static string canGetGift;

    private Animator anim;

    public static Dirtyhandler Instant;

    void Awake()
    {
        Instant = this;

        // Missing keys load as 0 and an empty string, so a first run starts with no remaining time
        // and no claim.
        restTimer = PlayerPrefs.GetFloat("restTimer");

        restGiftTimer = PlayerPrefs.GetFloat("restGiftTimer");

        canGetGift = PlayerPrefs.GetString("canGetGift");

        DateOfExit = PlayerPrefs.GetString("DateOfExit", string.Empty);

        anim = dirty.GetComponent<Animator>();

    }
    void Start()
    {

        if (canGetGift == "y")
        {
            poop.SetActive(true);
        }

    }
    void FixedUpdate()
    {

        // While the gift is not claimable, each physics step starts another coroutine that hides
        // dirty two seconds later.
        if (canGetGift == "y")
            dirty.SetActive(true);
        else
            StartCoroutine(dirtyTimeToFalse());

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }

    }



	//Lưu lại thông tin khi thoát game 
	void OnApplicationQuit()
    {

        // Only positive remainders are written, so a spent timer leaves the last saved value in
        // place.
        if (restTimer > 0)
            PlayerPrefs.SetFloat("restTimer", restTimer);
        
        if (restGiftTimer > 0)
            PlayerPrefs.SetFloat("restGiftTimer", restGiftTimer);
        
        PlayerPrefs.SetString("DateOfExit", DateTime.Now.ToString());

        PlayerPrefs.Save();

    }

    void OnDisable()
    {

        // Saved here as well as on quit, and without the positive check.
        PlayerPrefs.SetString("DateOfExit", DateTime.Now.ToString());

        PlayerPrefs.SetFloat("restTimer", restTimer);

        PlayerPrefs.SetFloat("restGiftTimer", restGiftTimer);

        PlayerPrefs.Save();

    }

    public void GET_GIFT_FREE()
    {

        if (canGetGift == "y")
        {
            // The flag is cleared and saved and the hour restarted before the 0.5 s animation, so
            // neither a second tap nor the countdown's last second can make it claimable again.
            canGetGift = string.Empty;
            restGiftTimer = DirtyTime.totalTimeToWait;
            PlayerPrefs.SetString("canGetGift", string.Empty);
            StartCoroutine(GiveScoret());
        }

    }

    IEnumerator GiveScoret()
    {
        anim.Play("Dirty");
        yield return new WaitForSeconds(0.5f);

        restGiftTimer = DirtyTime.totalTimeToWait;
        PlayerPrefs.SetFloat("restGiftTimer", restGiftTimer);

        // Lets DirtyTime.Update resume counting down from the restored 3600 s.
        DirtyTime.startTimer = "y";
        GameObject lef = Instantiate(leaf);
        lef.transform.position = lefPos.transform.position;
    }

    IEnumerator dirtyTimeToFalse()
    {
        yield return new WaitForSeconds(2);
        dirty.SetActive(false);
    }
}

using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Background click catcher for the balloon game: any click that reaches it instead of a balloon
/// counts as a miss.
/// </summary>
public class BgkOnMouseDown : MonoBehaviour
{
    public GameObject miss;
    public int maxMiss;
    public int currMiss;
    public GameObject panelFinish;
    private BoxCollider2D box;
    public MyAds ma;
    // Start is called before the first frame update
    void Start()
    {
        // Misses count down from maxMiss, so zero means the allowance is used up.
        currMiss = maxMiss;
        box = GetComponent<BoxCollider2D>();
    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame once misses hit zero, so the panel and balloon sweep repeat each frame
        // until the scene reloads; the ad is asked for once, while the collider is still on.
        if (currMiss <= 0)
        {
            currMiss = 0;
            if (box.enabled)
                ma.showAds();
            // Disabling the collider stops further clicks from pushing currMiss below zero again.
            box.enabled = false;
            panelFinish.SetActive(true);
            GameObject[] balloons = GameObject.FindGameObjectsWithTag("balloon");
            foreach (GameObject x in balloons)
            {
                Destroy(x);
            }
        }
    }
    void OnMouseDown()
    {
        currMiss--;
        miss.SetActive(true);
        StartCoroutine(missTime());
    }
    /// <summary>
    /// Shows the miss marker for half a second after each background click.
    /// </summary>
    IEnumerator missTime()
    {
        yield return new WaitForSeconds(0.5f);
        miss.SetActive(false);
    }
    public void Refresh()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
    public void Menu()
    {
        SceneManager.LoadScene("Main");
    }
}

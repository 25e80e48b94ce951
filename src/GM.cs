/*
 * Keeps lives and the remaining brick count for a brick-breaking round through a static instance.
 * Awake registers the instance, then spawns a paddle and one randomly chosen brick layout. Brick
 * scripts call DestroyBrick, and a bottom collider calls LoseLife. When bricks fall below 1, a
 * leaf drops and the scene reloads after half a second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GM : MonoBehaviour
{
    public static GM instance = null;

    public int lives = 1;
    /// <summary>
    /// A win needs as many DestroyBrick calls as this starting value; for example, 20 hits take it
    /// from 20 to 0.
    /// </summary>
    public int bricks = 20;
    public float resetDelay = 1f;
    public Text livesText;
    public GameObject gameOver;
    public GameObject youWon;
    public GameObject[] bricksPrefab;
    private int brickNo;
    public GameObject paddle;
    public GameObject leaf;
    private GameObject clonePaddle;
    public GameObject gameoVerCollider;
    public MyAds ad;
    void Awake()
    {
        // Setup runs after either branch, including for a duplicate whose GameObject is being
        // destroyed.
        if (instance == null)
        {
            instance = this;
        }
        else if (instance != this)
        {
            Destroy(gameObject);
        }
        Setup();
    }
    private void Start()
    {
        livesText.text = "" + lives;
        Time.timeScale = 1;
    }
    public void Setup()
    {
        clonePaddle = Instantiate(paddle, transform.position, Quaternion.identity);
        // The integer form of Random.Range excludes its max, so any index from 0 to Length-1 can
        // be picked; an empty array throws.
        brickNo = Random.Range(0, bricksPrefab.Length);
        Instantiate(bricksPrefab[brickNo], transform.position, Quaternion.identity);
    }
    void CheckGameover()
    {
        if(bricks < 1)
        {   GameObject newleaf = Instantiate(leaf);
            newleaf.transform.position = transform.position;
            StartCoroutine(Reset());
        }
    }
    IEnumerator Reset()
    {
        yield return new WaitForSeconds(0.5f);
        Scene scene = SceneManager.GetActiveScene();
        SceneManager.LoadScene(scene.name);
       
    }

    public void LoseLife()
    {
        // With one life, the first call ends the round. The label switches from Start's bare
        // number to "Lives: 0".
        lives -= 1;
        livesText.text = "Lives: " + lives;
        Destroy(clonePaddle);
        gameOver.SetActive(true);
        ad.showAds();
    }
    void SetupPaddle()
    {
        clonePaddle = Instantiate(paddle, transform.position, Quaternion.identity);
    }
    public void DestroyBrick()
    {
        bricks -= 1;
        CheckGameover();
    }
    private void OnDestroy()
    {
        // Time.timeScale is global, so it is set back to 1 whenever this object goes away, such as
        // on a scene reload.
        Time.timeScale = 1;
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

/*
 * Exposes a static instance so thrown balls can report crate hits. Each report raises a shot
 * counter, updates its text and spawns a fresh ball at posBall. When the counter reaches exactly
 * 10, it resets to 0 and an ad is requested.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class gameControll : MonoBehaviour
{
    public static gameControll instance;
    public GameObject ball;
    public Transform posBall;
    public int MaxShot;
    public int Curshot;
    public Text COuntTxt;
    public MyAds ad;
    void Start()
    {
        instance = this;
        // MaxShot only seeds the counter, which then counts upward. With MaxShot 0, the tenth hit
        // shows "10", then resets the counter and asks for an ad.
        Curshot = MaxShot;
       
    }
    void Update()
    {
    }
    public void DecreaseNumberOfBalls()
    {
        shots();
        GameObject newBall = Instantiate(ball);
        newBall.transform.position = posBall.transform.position;
    }
    public void MainMenu()
    {
        SceneManager.LoadScene("Main");
    }
    public void shots()
    {
        Curshot++;
        COuntTxt.text = string.Empty + Curshot;
        if(Curshot == 10)
        {
            Curshot = 0;
            ad.showAds();
        }
    }
}

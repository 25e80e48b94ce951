/*
 * Shrinks a UI bar by one unit per frame from maxbar, with the bar's width set to currBar. At zero
 * it shows the finish panel and destroys every object tagged "balloon". Other code can add to or
 * subtract from the bar.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class finishTimerScript : MonoBehaviour
{
    public RectTransform timeBar;
    public int maxbar;
    public int currBar;
    public GameObject panelFinish;
    void Awake()
    {
        
    }
    private void Start()
    {
        currBar = maxbar;
    }
    // Update is called once per frame
    void Update()
    {
        // The count is frame-based, not time-based: maxbar 600 lasts 600 frames, about 10 seconds
        // at 60 fps. Once at zero, each frame decrements, clamps back and repeats the panel and
        // balloon sweep.
        currBar--;
        OnChangeBar(currBar);
        if(currBar <= 0)
        {
            currBar = 0;
            panelFinish.SetActive(true);
            GameObject[] balloons = GameObject.FindGameObjectsWithTag("balloon");
            foreach(GameObject x in balloons)
            {
                Destroy(x);
            }
        }
    }
    public void OnChangeBar(int currBar)
    {
        timeBar.sizeDelta = new Vector2(currBar, timeBar.sizeDelta.y);
    }
    public void dcreaseBar(int amount)
    {
        currBar -= amount;
    }
    public void IncraseBar(int amount)
    {
        // There is no upper clamp, so the bar can grow wider than maxbar.
        currBar += amount;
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

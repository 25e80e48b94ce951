using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Run timer. The longest elapsed time is kept in PlayerPrefs under "Highscore".
/// </summary>
public class timer : MonoBehaviour
{
   
    public static float startTime = 0;
    public static bool isready = false;
    public static bool finish = false;

    [SerializeField]
    public Text countTxt, lasCountTxt;

    private string minutes, seconds;

    private float tTimer;
    // Use this for initialization
    void Start()
    {
        float best = PlayerPrefs.GetFloat("Highscore", 0);
        minutes = ((int)best / 60).ToString();
        seconds = (best % 60).ToString("f2");
        // The stored best shows as Update shows a run. For example, 125.5 s shows as "2:5.50".
        lasCountTxt.text = minutes + ":" + seconds;

    }

    // Update is called once per frame
    void Update()
    {
        if (isready)
        {
            if (finish)
                return;

            // Elapsed time since restartTimer. For example, 125.5 s shows as "2:5.50".
            tTimer = Time.time - startTime;
            minutes = ((int) tTimer / 60).ToString ();
            seconds = (tTimer % 60).ToString ("f2");

            countTxt.text = minutes + ":" + seconds;

            // Written each frame the run is longer than the stored best. The label shows the same text.
            if (tTimer > PlayerPrefs.GetFloat ("Highscore", 0)) {
                PlayerPrefs.SetFloat ("Highscore", tTimer);
                lasCountTxt.text = minutes + ":" + seconds;
            }
        }
    }
    public void restartTimer()
    {
        // Sets finish to false and startTime to now, so counting starts at zero.
        finish = false;
        isready = true;
        startTime = Time.time;
    }
    void OnDestroy()
    {
        // Flushes the Highscore writes made in Update.
        PlayerPrefs.Save();
    }
}

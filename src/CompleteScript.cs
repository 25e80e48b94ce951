/*
 * Keeps a completion percentage in the PlayerPrefs key "saved", shows it as text, and turns it
 * into a stage in the key "one" that decides which objects are shown. The button handlers add 5,
 * 10 or 15 points through addPoints. Each fixed step first applies the stored stage, then works
 * out the stage again from SavedPoints, so a new stage appears one step later. Other scripts reach
 * this one through comp, which is set only after Start has run.
 */
using UnityEngine;
using UnityEngine.UI;

public class CompleteScript : MonoBehaviour
{
    public static CompleteScript comp;

    public Text pointTxt;
    public int SavedPoints;

    public GameObject[] objects;
    // Start is called before the first frame update
    void Start()
    {
        comp = this;
       
        SavedPoints = PlayerPrefs.GetInt("saved",0);

        pointTxt.text = SavedPoints + "%";
    }
    private void FixedUpdate()
    {
        // A missing key reads as 0 and matches no branch, so nothing is switched on. Stages 1 to 4
        // turn on the first 1 to 4 objects. Stage 5 needs at least nine objects and leaves only
        // objects[5] on.
        if(PlayerPrefs.GetInt("one") == 1)
        {
            objects[0].SetActive(true);
            
        }
        if (PlayerPrefs.GetInt("one") == 2)
        {
            objects[0].SetActive(true);
            objects[1].SetActive(true);
        }
        if (PlayerPrefs.GetInt("one") == 3)
        {
            objects[0].SetActive(true);
            objects[1].SetActive(true);
            objects[2].SetActive(true);
        }
        if (PlayerPrefs.GetInt("one") == 4)
        {
            objects[0].SetActive(true);
            objects[1].SetActive(true);
            objects[2].SetActive(true);
            objects[3].SetActive(true);
        }
        if (PlayerPrefs.GetInt("one") == 5)
        {
            objects[0].SetActive(false);
            objects[1].SetActive(false);
            objects[2].SetActive(false);
            objects[3].SetActive(false);
            objects[4].SetActive(false);
            objects[5].SetActive(true);
            objects[6].SetActive(false);
            objects[7].SetActive(false);
            objects[8].SetActive(false);
        }

        // The thresholds are checked in rising order and each one overwrites the last, so the
        // highest one reached wins. For example, 70 points sets 1, then 2, then 3.
        if(SavedPoints >= 25)
        {
            PlayerPrefs.SetInt("one", 1);
        }
        if (SavedPoints >= 50)
        {
            PlayerPrefs.SetInt("one", 2);
        }
        if (SavedPoints >= 65)
        {
            PlayerPrefs.SetInt("one", 3);
        }
        if (SavedPoints >= 85)
        {
            PlayerPrefs.SetInt("one", 4);
        }
        if (SavedPoints >= 100)
        {
            SavedPoints = 100;
            pointTxt.text = SavedPoints + "%";
            PlayerPrefs.SetInt("one", 5);

        }
    }

    void addPoints(int points)
    {
        SavedPoints += points;
        pointTxt.text = SavedPoints + "%";
        PlayerPrefs.SetInt("saved", SavedPoints);
    }

    public void hamerOne5percent()
    {
        addPoints(5);
    }

    public void hamerOne10percent()
    {
        addPoints(10);
    }
    public void hamerOne15percent()
    {
        addPoints(15);
    }

    void OnDestroy()
    {
        // addPoints only sets the key, so the points reach disk here.
        PlayerPrefs.Save();
    }




}

using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Hunger bar whose height equals currHunger. It is saved under "hunger".
/// </summary>
public class HungerManage : MonoBehaviour
{

    public int currHunger;
    public RectTransform hungerBar;

    void Start()
    {
        // The Inspector value is used when nothing is saved.
        currHunger = PlayerPrefs.GetInt("hunger", currHunger);
    }
    void FixedUpdate()
    {
        Onchangebar(currHunger);
        // Negative hunger is clamped to 0 and sets PlayerClickable.NoFood.
        if (currHunger <= 0)
        {
            currHunger = 0;
            PlayerClickable.NoFood = true;
        }
        else
        {
            PlayerClickable.NoFood = false;
        }
    }
    public void DcreaseHunger(int amount)
    {
        currHunger -= amount;
        Onchangebar(currHunger);
        PlayerPrefs.SetInt("hunger", currHunger);
    }
    void Onchangebar(int currHunger)
    {
        hungerBar.sizeDelta = new Vector2(hungerBar.sizeDelta.x, currHunger);
    }
}

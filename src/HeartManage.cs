using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Health bar whose height equals currHeart. It is saved under "heart".
/// </summary>
public class HeartManage : MonoBehaviour
{

    public int currHeart;
    public RectTransform heartBar;

    public PlayerClickable pl;

    void Start()
    {
        // The Inspector value is used when nothing is saved.
        currHeart = PlayerPrefs.GetInt("heart", currHeart);
    }
    void FixedUpdate()
    {
        Onchangebar(currHeart);
        // Negative health is clamped to 0 and sets pl.NoHeart.
        if (currHeart <= 0)
        {
            currHeart = 0;
            pl.NoHeart = true;
        }
        else
        {
            pl.NoHeart = false;
        }
    }
    public void Increaseheart(int amount)
    {
        currHeart += amount;
        Onchangebar(currHeart);
        PlayerPrefs.SetInt("heart", currHeart);
    }
    void Onchangebar(int currHeart)
    {
        heartBar.sizeDelta = new Vector2(heartBar.sizeDelta.x, currHeart);
    }
}

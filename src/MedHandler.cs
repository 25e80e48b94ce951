using UnityEngine;

/// <summary>
/// The three potion counts that the shop raises and the medicine panel spends, saved under
/// "redPotion", "yellowPotion" and "pitchPotion".
/// </summary>
public class MedHandler : MonoBehaviour
{
    public static int redPotionNo;
    public static int yellowPotionNo;
    public static int pitchPotionNo;

    void Start()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so a first run starts with no potions.
        redPotionNo = PlayerPrefs.GetInt("redPotion");
        yellowPotionNo = PlayerPrefs.GetInt("yellowPotion");
        pitchPotionNo = PlayerPrefs.GetInt("pitchPotion");
    }

    public void potionCount()
    {
        redPotionNo = redPotionNo + 1;
        PlayerPrefs.SetInt("redPotion", redPotionNo);
    }
    public void potionDcrease()
    {
        redPotionNo = redPotionNo - 1;
        PlayerPrefs.SetInt("redPotion", redPotionNo);
    }
    public void yellowIncrease()
    {
        yellowPotionNo = yellowPotionNo + 1;
        PlayerPrefs.SetInt("yellowPotion", yellowPotionNo);
    }
    public void yellowDcrease()
    {
        yellowPotionNo = yellowPotionNo - 1;
        PlayerPrefs.SetInt("yellowPotion", yellowPotionNo);
    }
    public void pitchIncrease()
    {
        pitchPotionNo = pitchPotionNo + 1;
        PlayerPrefs.SetInt("pitchPotion", pitchPotionNo);
    }
    public void pitchDcrease()
    {
        pitchPotionNo = pitchPotionNo - 1;
        PlayerPrefs.SetInt("pitchPotion", pitchPotionNo);
    }
}

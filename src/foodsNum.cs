/*
 * Keeps a count for each of twelve foods, read from PlayerPrefs when the object starts and raised
 * one at a time by the public increase methods. Each increase adds one to its field and at once
 * stores the new total under the same key, so the field and the stored value agree as long as
 * nothing else writes those keys. Start has to run before any increase, because an increase made
 * earlier starts from the field's 0 and overwrites a saved total with 1.
 */
using UnityEngine;

/// <summary>
/// The twelve food counts that the shop raises, each saved under its food's name.
/// </summary>
public class foodsNum : MonoBehaviour
{
    /// <summary>
    /// The counts are public, so they can be set in the Inspector, but Start replaces each one with
    /// the saved value, or with 0 when nothing is saved.
    /// </summary>
    public int burgerNo;
    public int riceNo;
    public int hotdogNo;
    public int hamNo;
    public int eggplantNo;
    public int cucumberNo;
    public int cornNo;
    public int carrotNo;
    public int cabbageNo;
    public int broccoliNo;
    public int beanNo;
    public int tomatoNo;

    void Start()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so a first run starts with no food.
        burgerNo = PlayerPrefs.GetInt("burger");
        riceNo = PlayerPrefs.GetInt("rice");
        hotdogNo = PlayerPrefs.GetInt("hotdog");
        hamNo = PlayerPrefs.GetInt("ham");
        eggplantNo = PlayerPrefs.GetInt("eggplant");
        cucumberNo = PlayerPrefs.GetInt("cucumber");
        cornNo = PlayerPrefs.GetInt("corn");
        carrotNo = PlayerPrefs.GetInt("carrot");
        cabbageNo = PlayerPrefs.GetInt("cabbage");
        broccoliNo = PlayerPrefs.GetInt("broccoli");
        beanNo = PlayerPrefs.GetInt("bean");
        tomatoNo = PlayerPrefs.GetInt("tomato");
    }

    /// <summary>
    /// Example: with 3 saved under "burger", Start reads 3, one call makes it 4 and stores 4 under
    /// "burger", so the next Start reads 4.
    /// </summary>
    public void burgerIncrease()
    {
        burgerNo = burgerNo + 1;
        PlayerPrefs.SetInt("burger", burgerNo);
    }

    public void riceIncrease()
    {
        riceNo = riceNo + 1;
        PlayerPrefs.SetInt("rice", riceNo);
    }

    public void hotdogIncrease()
    {
        hotdogNo = hotdogNo + 1;
        PlayerPrefs.SetInt("hotdog", hotdogNo);
    }

    public void hamIncrease()
    {
        hamNo = hamNo + 1;
        PlayerPrefs.SetInt("ham", hamNo);
    }

    public void eggplantIncrease()
    {
        eggplantNo = eggplantNo + 1;
        PlayerPrefs.SetInt("eggplant", eggplantNo);
    }

    public void cucumberIncrease()
    {
        cucumberNo = cucumberNo + 1;
        PlayerPrefs.SetInt("cucumber", cucumberNo);
    }

    public void cornIncrease()
    {
        cornNo = cornNo + 1;
        PlayerPrefs.SetInt("corn", cornNo);
    }

    public void carrotIncrease()
    {
        carrotNo = carrotNo + 1;
        PlayerPrefs.SetInt("carrot", carrotNo);
    }

    public void cabbageIncrease()
    {
        cabbageNo = cabbageNo + 1;
        PlayerPrefs.SetInt("cabbage", cabbageNo);
    }

    public void broccoliIncrease()
    {
        broccoliNo = broccoliNo + 1;
        PlayerPrefs.SetInt("broccoli", broccoliNo);
    }

    public void beanIncrease()
    {
        beanNo = beanNo + 1;
        PlayerPrefs.SetInt("bean", beanNo);
    }

    public void tomatoIncrease()
    {
        tomatoNo = tomatoNo + 1;
        PlayerPrefs.SetInt("tomato", tomatoNo);
    }
}

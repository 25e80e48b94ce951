/*
 * Keeps the energy count, saves it to PlayerPrefs under "energy" and shows it as the height of a
 * bar.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnergyManage : MonoBehaviour
{

    public int currEnergy;
    public RectTransform energyBar;

    public PlayerClickable pl;

    void Start()
    {
        // The inspector value is the default when nothing is saved.
        currEnergy = PlayerPrefs.GetInt("energy", currEnergy);
    }
    void FixedUpdate()
    {

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            PlayerPrefs.SetInt("energy", currEnergy);
        }
        Onchangebar(currEnergy);
        // Negative energy is clamped to zero and the player is told it has none; any positive
        // value clears that.
        if (currEnergy <= 0 )
        {
            currEnergy = 0;
            pl.NOenergy = true;
        }
        else
        {
            pl.NOenergy = false;
        }

        if (currEnergy == 55)
        {
            currEnergy = 55;
            pl.NOenergy = false;
            
        }
    }
    public void DcreaseEnergy(int amount)
    {
        currEnergy -= amount;
        Onchangebar(currEnergy);
        PlayerPrefs.SetInt("energy", currEnergy);
    }
    public void Increase(int amount)
    {
        currEnergy += amount;
        Onchangebar(currEnergy);
        PlayerPrefs.SetInt("energy", currEnergy);
    }
    void Onchangebar(int currEnergy)
    {
        // Width is kept; 30 energy gives a bar 30 units tall.
        energyBar.sizeDelta = new Vector2(energyBar.sizeDelta.x, currEnergy);
    }
}

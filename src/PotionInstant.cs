using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Turns the potion counts kept on MedHandler into the three Has flags that gate the medicine panel
/// buttons, and spawns a draggable potion when one is picked.
/// </summary>
public class PotionInstant : MonoBehaviour
{
    /// <summary>
    /// These flags are static, so every PotionInstant shares them, and they start true until the
    /// first FixedUpdate reads the counts.
    /// </summary>
    public static bool HasRedMed = true;
    public static bool HasYellowMed = true;
    public static bool HasPitchMed = true;

    public GameObject redpotion;
    public GameObject panelMedicine;
    public Transform Pos;

    public GameObject yellowpotion;
    public GameObject pitchpotion;

    public MedHandler mh;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // FixedUpdate is called at a fixed time step
    void FixedUpdate()
    {
        //Check if still has medicine
        if (MedHandler.redPotionNo <= 0)
        {
            // Pulls a negative count back up to zero, so the flag and the stored count agree on
            // "none left".
            MedHandler.redPotionNo = 0;
            HasRedMed = false;
        }
        else
        {
            HasRedMed = true;
        }

        if (MedHandler.yellowPotionNo <= 0)
        {
            MedHandler.yellowPotionNo = 0;
            HasYellowMed = false;
        }
        else
        {
            HasYellowMed = true;
        }

        if (MedHandler.pitchPotionNo <= 0)
        {
            MedHandler.pitchPotionNo = 0;
            HasPitchMed = false;
        }
        else
        {
            HasPitchMed = true;
        }


    }

    /// <summary>
    /// The flag is refreshed only in FixedUpdate, so two presses inside one fixed step can both
    /// pass this check before the count reaches zero.
    /// </summary>
    public void redPotionBtn()
    {
        //If panel button clicked, check if they have redpotion
        if (HasRedMed)
        {
            //then hide the Medicine panel
            panelMedicine.SetActive(false);
            //then init new object of red potion
            GameObject sPotion = Instantiate(redpotion);
            // The spawned potion appears at Pos; after that, redMedicine drags it and removes it.
            sPotion.transform.position = Pos.transform.position;

            //then decrease redPotion points
            mh.potionDcrease();
        }
    }
    public void yellowPoBtn()
    {
        //If panel button clicked, check if they have yellowpotion
        if (HasYellowMed)
        {
            //then hide the Medicine panel
            panelMedicine.SetActive(false);
            //then init new object of yellow potion
            GameObject sPotion = Instantiate(yellowpotion);
            sPotion.transform.position = Pos.transform.position;
            //then decrease yellowPotion points
            mh.yellowDcrease();
        }
    }

    public void pitchPoBtn()
    {
        //If panel button clicked, check if they have pitchpotion
        if (HasPitchMed)
        {
            //then hide the Medicine panel
            panelMedicine.SetActive(false);
            //then init new object of pitch potion
            GameObject sPotion = Instantiate(pitchpotion);
            sPotion.transform.position = Pos.transform.position;
            //then dcrease pitchPotion points
            mh.pitchDcrease();
        }
    }
}

/*
 * Sells consumables and hammers in exchange for leaf score. Each buy method compares the static
 * SManager.scoreLeaf with a fixed price and then spends it through the SManager reference. It then
 * stores the new total under player_score, plays the purchase clip and asks MedHandler or foodsNum
 * to add the item. Hammer counts live in this component. They are loaded from PlayerPrefs in Start
 * and written back on every change and again on destroy.
 */
using UnityEngine;
using UnityEngine.UI;


public class ShopScript : MonoBehaviour
{
    /// <summary>
    /// Set in Start rather than Awake, so it is still null for any code that reads it before this
    /// component's first frame.
    /// </summary>
    public static ShopScript instance;
    /// <summary>
    /// Fetched from the same GameObject; every purchase plays clip through it, so that object needs
    /// an AudioSource.
    /// </summary>
    AudioSource Sound;
    public AudioClip clip;
   
    public MedHandler mh;
    public SManager sm;
    public foodsNum fn;

    /// <summary>
    /// Owned hammer counts, mirrored under the PlayerPrefs keys ham1, ham2 and ham3; a key that was
    /// never saved reads as 0.
    /// </summary>
    public int hamer1No;
    public int hamer2No;
    public int hamer3No;

    void Start()
    {
        instance = this;
        Sound = GetComponent<AudioSource>();
        hamer1No = PlayerPrefs.GetInt("ham1");
        hamer2No = PlayerPrefs.GetInt("ham2");
        hamer3No = PlayerPrefs.GetInt("ham3");
     
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Price 5. A purchase happens only when the score covers the price; otherwise nothing changes
    /// and no sound plays. The save reads SManager.scoreLeaf after DcreaseScore, so the stored
    /// value is whatever that call leaves in the static field. Swapping the two lines would store
    /// the total from before the purchase.
    /// </summary>
    public void buyPotion()
    {
        if (SManager.scoreLeaf >= 5 || SManager.scoreLeaf == 5)
        {
            
            sm.DcreaseScore(5);
            PlayerPrefs.SetInt("player_score", SManager.scoreLeaf);
            Sound.PlayOneShot (clip,1.0f);
           
            mh.potionCount();
        }
    }
    /// <summary>
    /// Shares the price and steps of buyPotion; only the MedHandler call at the end differs.
    /// </summary>
    public void buyEnergyPotion()
    {
        if (SManager.scoreLeaf >= 5 || SManager.scoreLeaf == 5)
        {

            sm.DcreaseScore(5);
            PlayerPrefs.SetInt("player_score", SManager.scoreLeaf);
            Sound.PlayOneShot(clip, 1.0f);

            mh.yellowIncrease();
        }
    }
    public void buyFoodPotion()
    {
        if (SManager.scoreLeaf >= 5 || SManager.scoreLeaf == 5)
        {

            sm.DcreaseScore(5);
            PlayerPrefs.SetInt("player_score", SManager.scoreLeaf);
            Sound.PlayOneShot(clip, 1.0f);

            mh.pitchIncrease();
        }
    }

    /// <summary>
    /// Food items follow the same check, spend, save, sound order but credit foodsNum, with prices
    /// from 3 to 7. For example, with a score of 4, buyBurger at 3 succeeds and leaves 1, while
    /// buyHam at 5 does nothing.
    /// </summary>
    public void buyBurger()
    {
        if (SManager.scoreLeaf >= 3 || SManager.scoreLeaf == 3)
        {

            sm.DcreaseScore(3);
            PlayerPrefs.SetInt("player_score", SManager.scoreLeaf);
            Sound.PlayOneShot(clip, 1.0f);
            fn.burgerIncrease();

       

            
        }
      
    }

    /// <summary>
    /// Price 6, the same as buyCabbage.
    /// </summary>
    public void buyRicebowl()
    {
        if (SManager.scoreLeaf >= 6 || SManager.scoreLeaf == 6)
        {
            sm.DcreaseScore(6);
            PlayerPrefs.SetInt("player_score", SManager.scoreLeaf);
            Sound.PlayOneShot(clip, 1.0f);
            fn.riceIncrease();

           
            
            


        }
    }
    public void buyHotdog()
    {
        if (SManager.scoreLeaf >= 3 || SManager.scoreLeaf == 3)
        {
            sm.DcreaseScore(3);
            PlayerPrefs.SetInt("player_score", SManager.scoreLeaf);
            Sound.PlayOneShot(clip, 1.0f);
            fn.hotdogIncrease();

         
            
            
        }
   
    }
    public void buyHam()
    {
        if (SManager.scoreLeaf >= 5 || SManager.scoreLeaf == 5)
        {
            sm.DcreaseScore(5);
            PlayerPrefs.SetInt("player_score", SManager.scoreLeaf);
            Sound.PlayOneShot(clip, 1.0f);
            fn.hamIncrease();

            
      
       
        }
    }
    public void buyEggplant()
    {
        if (SManager.scoreLeaf >= 3 || SManager.scoreLeaf == 3)
        {
            sm.DcreaseScore(3);
            PlayerPrefs.SetInt("player_score", SManager.scoreLeaf);
            Sound.PlayOneShot(clip, 1.0f);
            fn.eggplantIncrease();

           

        }
   
    }
    public void buyCucumber()
    {
        if (SManager.scoreLeaf >= 3 || SManager.scoreLeaf == 3)
        {
            sm.DcreaseScore(3);
            PlayerPrefs.SetInt("player_score", SManager.scoreLeaf);
            Sound.PlayOneShot(clip, 1.0f);
            fn.cucumberIncrease();

           

        }
 
    }
    public void buyCorn()
    {
        if (SManager.scoreLeaf >= 4 || SManager.scoreLeaf == 4)
        {
            sm.DcreaseScore(4);
            PlayerPrefs.SetInt("player_score", SManager.scoreLeaf);
            Sound.PlayOneShot(clip, 1.0f);
            fn.cornIncrease();

         

        }
  
    }
    public void buyCarrots()
    {
        if (SManager.scoreLeaf >= 5 || SManager.scoreLeaf == 5)
        {
            sm.DcreaseScore(5);
            PlayerPrefs.SetInt("player_score", SManager.scoreLeaf);
            Sound.PlayOneShot(clip, 1.0f);
            fn.carrotIncrease();

          

        }
    }
    public void buyCabbage()
    {
        if (SManager.scoreLeaf >= 6 || SManager.scoreLeaf == 6)
        {
            sm.DcreaseScore(6);
            PlayerPrefs.SetInt("player_score", SManager.scoreLeaf);
            Sound.PlayOneShot(clip, 1.0f);
            fn.cabbageIncrease();

           
            

        }
    }

    /// <summary>
    /// Price 7, the highest of the food items.
    /// </summary>
    public void buyBroccoli()
    {
        if (SManager.scoreLeaf >= 7 || SManager.scoreLeaf == 7)
        {
            sm.DcreaseScore(7);
            PlayerPrefs.SetInt("player_score", SManager.scoreLeaf);
            Sound.PlayOneShot(clip, 1.0f);
            fn.broccoliIncrease();

      
            

        }
   
    }
    public void buybeans()
    {
        if (SManager.scoreLeaf >= 3 || SManager.scoreLeaf == 3)
        {
            sm.DcreaseScore(3);
            PlayerPrefs.SetInt("player_score", SManager.scoreLeaf);
            Sound.PlayOneShot(clip, 1.0f);
            fn.beanIncrease();

           


        }
 
    }
    public void buyTomato()
    {
        if (SManager.scoreLeaf >= 4 || SManager.scoreLeaf == 4)
        {
            sm.DcreaseScore(4);
            PlayerPrefs.SetInt("player_score", SManager.scoreLeaf);
            Sound.PlayOneShot(clip, 1.0f);
            fn.tomatoIncrease();

           


        }
   
    }
    
    /// <summary>
    /// Hammers cost 750, 1250 and 2500. Unlike the item purchases, these methods do not write
    /// player_score; only the hammer count is saved, and the sound plays after the count changes.
    /// </summary>
    public void hammer1()
    {
        if (SManager.scoreLeaf >= 750 || SManager.scoreLeaf == 750)
        {
            sm.DcreaseScore(750);
            hamer1Increase();
            Sound.PlayOneShot(clip, 1.0f);

        }
 
    }
    public void hammer2()
    {
        if (SManager.scoreLeaf >= 1250 || SManager.scoreLeaf == 1250)
        {
            sm.DcreaseScore(1250);
            hamer2Increase();
            Sound.PlayOneShot(clip, 1.0f);

        }
    }
    public void hammer3()
    {
        if (SManager.scoreLeaf >= 2500 || SManager.scoreLeaf == 2500)
        {
            sm.DcreaseScore(2500);
            hamer3Increse();
            Sound.PlayOneShot(clip, 1.0f);

        }
    }

    /// <summary>
    /// Each change is written to PlayerPrefs at once, so the saved count tracks the field even if
    /// OnDestroy never runs.
    /// </summary>
    void hamer1Increase()
    {
        hamer1No = hamer1No+1;
        PlayerPrefs.SetInt("ham1", hamer1No);
        
    }
    /// <summary>
    /// Called from outside this class when a hammer is spent. There is no check for zero here, so a
    /// call while the count is 0 stores -1.
    /// </summary>
    public void hamer1Dcrease()
    {
        hamer1No = hamer1No - 1;
        PlayerPrefs.SetInt("ham1", hamer1No);
    }
    void hamer2Increase()
    {
        hamer2No = hamer2No+1;
        PlayerPrefs.SetInt("ham2", hamer2No);
    }
    public void hamer2Dcrease()
    {
        hamer2No = hamer2No - 1;
        PlayerPrefs.SetInt("ham2", hamer2No);
    }
    void hamer3Increse()
    {
        hamer3No = hamer3No+1;
        PlayerPrefs.SetInt("ham3",hamer3No);
    }
    public void hamer3Dcrease()
    {
        hamer3No = hamer3No - 1;
        PlayerPrefs.SetInt("ham3", hamer3No);
    }
    /// <summary>
    /// Writes all three counts again; they already match what the increase and decrease methods
    /// stored.
    /// </summary>
    private void OnDestroy()
    {
        PlayerPrefs.SetInt("ham1",hamer1No);
        PlayerPrefs.SetInt("ham2",hamer2No);
        PlayerPrefs.SetInt("ham3",hamer3No);
    }

}

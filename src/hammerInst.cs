/*
 * Manages three hammer types whose counts live in ShopScript.instance and are saved under the
 * PlayerPrefs keys "ham1" to "ham3". Start loads the counts. Update shows each button only while
 * its count is above zero and refreshes the labels. Each button handler uses one hammer, spawns
 * its prefab at a random spawn point and adds 5, 10 or 15 points to CompleteScript.comp. The
 * counts are written back after every use and again on destroy.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class hammerInst : MonoBehaviour
{

    public Text hamer1Txt;
    public Text hamer2Txt;
    public Text hamer3Txt;

    public GameObject Btnhamer1;
    public GameObject Btnhamer2;
    public GameObject Btnhamer3;

    public GameObject hamer1, hamer2, hamer3;

    public Transform[] hamerPos;

    public int posNo;
    // Start is called before the first frame update

    public void Awake()
    {
        
    }
    void Start()
    {
        // ShopScript.instance must be set before this Start runs. A missing key loads as 0, which
        // hides that button.
        ShopScript.instance.hamer1No = PlayerPrefs.GetInt("ham1");
        hamer1Txt.text = string.Empty + ShopScript.instance.hamer1No;
        

        ShopScript.instance.hamer2No = PlayerPrefs.GetInt("ham2");
        hamer2Txt.text = string.Empty + ShopScript.instance.hamer2No;

        ShopScript.instance.hamer3No = PlayerPrefs.GetInt("ham3");
        hamer3Txt.text = string.Empty + ShopScript.instance.hamer3No;

    }

    // Update is called once per frame
    void Update()
    {
        if (ShopScript.instance.hamer1No > 0)
        {
            Btnhamer1.SetActive(true);
            
        }
        else
        {

            Btnhamer1.SetActive(false);
        }
        hamer1Txt.text = string.Empty + ShopScript.instance.hamer1No;


        if (ShopScript.instance.hamer2No > 0)
        {
            Btnhamer2.SetActive(true);
        }
        else
        {
            Btnhamer2.SetActive(false);
        }
        hamer2Txt.text = string.Empty + ShopScript.instance.hamer2No;


        if (ShopScript.instance.hamer3No > 0)
        {
            Btnhamer3.SetActive(true);
        }
        else
        {
            Btnhamer3.SetActive(false);
        }
        hamer3Txt.text = string.Empty + ShopScript.instance.hamer3No;






    }

    public void ham1Btn()
    {
        ham1Dcrease();
        // Random.Range with ints leaves out the upper bound, so the result is always a valid
        // index; with 3 points it is 0, 1 or 2. hamerPos must not be empty.
        posNo = Random.Range(0, hamerPos.Length);
        Instantiate(hamer1, hamerPos[posNo].transform.position, transform.rotation);
        // CompleteScript.comp is set only in that script's Start, so that Start must have run
        // before any button is pressed.
        CompleteScript.comp.hamerOne5percent();
    }

    public void ham2Btn()
    {
        ham2Dcrease();
        posNo = Random.Range(0, hamerPos.Length);
        Instantiate(hamer2, hamerPos[posNo].transform.position, transform.rotation);
        CompleteScript.comp.hamerOne10percent();

    }

    public void ham3Btn()
    {
        ham3Dcrease();
        posNo = Random.Range(0, hamerPos.Length);
        Instantiate(hamer3, hamerPos[posNo].transform.position, transform.rotation);
        CompleteScript.comp.hamerOne15percent();
        
    }

    void ham1Dcrease()
    {
        // hamer1No is read back after ShopScript's call, so the label and the saved key show
        // whatever value that call left.
        ShopScript.instance.hamer1Dcrease();
        hamer1Txt.text = string.Empty + ShopScript.instance.hamer1No;
        PlayerPrefs.SetInt("ham1", ShopScript.instance.hamer1No);
    }

    void ham2Dcrease()
    {
        ShopScript.instance.hamer2Dcrease();
        hamer2Txt.text = string.Empty + ShopScript.instance.hamer2No;
        PlayerPrefs.SetInt("ham2", ShopScript.instance.hamer2No);
    }

    void ham3Dcrease()
    {
        ShopScript.instance.hamer3Dcrease();
        hamer3Txt.text = string.Empty + ShopScript.instance.hamer3No;
        PlayerPrefs.SetInt("ham3", ShopScript.instance.hamer3No);
    }


    /// <summary>
    /// Writes the counts once more so the keys match ShopScript's values when this object is
    /// destroyed.
    /// </summary>
    void OnDestroy()
    {
        PlayerPrefs.SetInt("ham1", ShopScript.instance.hamer1No);
        PlayerPrefs.SetInt("ham2", ShopScript.instance.hamer2No);
        PlayerPrefs.SetInt("ham3", ShopScript.instance.hamer3No);
    }

    public void GoToMain()
    {
        SceneManager.LoadScene("Main");
    }





}

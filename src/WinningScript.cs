/*
 * Shows the win panel and an ad once winCount reaches 10. It spawns a leaf on request only when
 * the count is exactly 10, and it can reload the scene or return to "Main".
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class WinningScript : MonoBehaviour
{
    public int winCount;

    public GameObject panelWin;
    public GameObject leaf;
    // Start is called before the first frame update

    public MyAds ad;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
       // Clamping to 10 keeps the equality check in Win true for any higher count. This block
       // repeats every frame once the game is won.
       if(winCount >= 10)
        {
            winCount = 10;
            panelWin.SetActive(true);
            ad.showAds();
        }
    }

    public void Win()
    {
        if(winCount == 10)
        {
           GameObject newleaf= Instantiate(leaf);
           newleaf.transform.position= this.transform.position;
        }
    }

    public void Refresh()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    public void Menu()
    {
        SceneManager.LoadScene("Main");
    }


}

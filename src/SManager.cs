using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Holds the leaf score in a static field so every scene sees it, and writes it to PlayerPrefs
/// under "player_score".
/// </summary>
public class SManager : MonoBehaviour
{
    //scoring manager
    public static int scoreLeaf;
    public Text scoreTxt;
    public Text shopScoreTxt;

    // Start is called before the first frame update
    void Start()
    {
        // The score is 0 when no value has been saved yet.
        scoreLeaf = PlayerPrefs.GetInt("player_score");
    }

    // Update is called once per frame
    void Update()
    {

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Saves the score when Escape, the Android back key, is pressed.
            PlayerPrefs.SetInt("player_score", scoreLeaf);
        }
        //updating the score as text
        scoreTxt.text = scoreLeaf.ToString();
        shopScoreTxt.text = scoreLeaf.ToString(); //different text but show same score
        }

    public void UpdateScore(int amount)
    {
        scoreLeaf += amount;
        PlayerPrefs.SetInt("player_score", scoreLeaf);
    }

    public void DcreaseScore(int amount)
    {
        // Nothing stops the score from going below zero here.
        scoreLeaf -= amount;
        PlayerPrefs.SetInt("player_score", scoreLeaf);
    }
}

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads the player's name into the input field and keeps writing it back to PlayerPrefs under
/// "name".
/// </summary>
public class SaveTxtName : MonoBehaviour
{
    public InputField PlayerName;
    public string nameSave;
    public GameObject textHello;

    // Start is called before the first frame update
    void Start()
    {
        // The field is empty when no name has been saved yet.
        PlayerName.text = PlayerPrefs.GetString("name");
    }

    // FixedUpdate is called at a fixed time step
    void FixedUpdate()
    {
        nameSave = PlayerName.text;
        // Saves on every fixed step, so edits are kept without a save button, at the cost of
        // writing constantly.
        PlayerPrefs.SetString("name", nameSave);
        
    }

    public void PlayBtn()
    {
        SceneManager.LoadScene("Main");
    }

    public void fb()
    {
        Application.OpenURL("https://web.facebook.com/examplestudio/");
    }

    public void rate()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.talkingpet");
    }
}

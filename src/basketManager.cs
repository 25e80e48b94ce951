using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The catch count of the catching game, raised by MoveFood and shown in catchTxt.
/// </summary>
public class basketManager : MonoBehaviour
{
    public static int currCatch;
    public Text catchTxt;

    void Start()
    {
        // The count is static, so it is set back to zero each time the game starts.
        currCatch = 0;
    }

    void Update()
    {
        catchTxt.text = currCatch.ToString();
    }
}

using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// The scene's ad object: Start initialises the ads service and showAds shows an ad through it.
/// </summary>
public class MyAds : MonoBehaviour
{
    public string gameId;
    public bool testMode = true;

    void Start()
    {
        Advertisement.Initialize(gameId, testMode);
    }

    public void showAds()
    {
        Advertisement.Show();
    }
}

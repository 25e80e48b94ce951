using UnityEngine;

/// <summary>
/// Spawns a random balloon prefab at a random spawn point every timeToShow seconds.
/// </summary>
public class spawnScript : MonoBehaviour
{
    public GameObject[] balloon;
    public Transform[] spawnPoint;
    public float timeToShow;
    public float timer;
    private int posNo;
    private int balloonNo;
    // Start is called before the first frame update
    void Start()
    {
      this.timer = timeToShow;
    }

    // Update is called once per frame
    void Update()
    {
      this.timer -= Time.deltaTime;
        if(this.timer <= 0f)
        {
        // Random.Range with ints excludes the upper bound, so every index is valid; empty arrays
        // would fail here.
        posNo = Random.Range(0, spawnPoint.Length);
        balloonNo = Random.Range(0, balloon.Length);
        Instantiate(balloon[balloonNo], spawnPoint[posNo].position, transform.rotation);
        this.timer = timeToShow;
        }
    }
}

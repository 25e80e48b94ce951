using UnityEngine;

/// <summary>
/// Crate spawner: while cc is set, a random crate at a random point every timeToShow seconds.
/// </summary>
public class CrateSpawn : MonoBehaviour
{
    public static CrateSpawn instace;
    public bool cc;
    public GameObject[] crates;
    public Transform[] pos;
    int crateNo;
    int posNo;
    public float timeToShow;
    public float timer;

    void Start()
    {
        instace = this;
        timer = timeToShow;
    }

    void Update()
    {
        if (cc)
        {
            timer -= Time.deltaTime;

            if (timer <= 0)
            {
                crateNo = Random.Range(0, crates.Length);
                posNo = Random.Range(0, pos.Length);
                Instantiate(crates[crateNo], pos[posNo].transform.position, transform.rotation);
                timer = timeToShow;
            }
        }
    }
}

/*
 * Spawns a random enemy prefab at a random spawn point each time a countdown of timeToShow seconds
 * runs out. It also reloads the current scene or returns to the scene named Main on request.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class enemSpawnManager : MonoBehaviour
{
    public GameObject[] enemies;
    public Transform[] pos;
    int enemNo;
    int posNo;
    public float timeToShow;
    public float timer;

    // Start is called before the first frame update
    void Start()
    {
        timer = timeToShow;
       
    }

    // Update is called once per frame
    void Update()
    {
        timer -= Time.deltaTime;

        if (timer <= 0)
        {
            // Integer Random.Range excludes its upper bound, so both indices stay in range as long
            // as the arrays are non-empty.
            enemNo = Random.Range(0, enemies.Length);
            posNo = Random.Range(0, pos.Length);
            Instantiate(enemies[enemNo], pos[posNo].transform.position, transform.rotation);
            timer = timeToShow;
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

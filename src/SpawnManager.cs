/*
 * Every timeToshow seconds, spawns a random prefab from objects at a random point from pos, using
 * this spawner's rotation. Two button methods reload the scene or load the main menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SpawnManager : MonoBehaviour
{
    public GameObject[] objects;
    public Transform[] pos;
    public float timeToshow;
    private float timer;
    private int objectNo;
    private int posNo;
    // Start is called before the first frame update
    void Start()
    {
        this.timer = timeToshow;
    }

    // Update is called once per frame
    void Update()
    {
        this.timer -= Time.deltaTime;
        if(this.timer <= 0f)
        {
            // Each index is equally likely because the integer Random.Range excludes its max. The
            // timer resets to the full value, so spawns come at most once per frame.
            posNo = Random.Range(0, pos.Length);
            objectNo = Random.Range(0, objects.Length);
            Instantiate(objects[objectNo], pos[posNo].position, transform.rotation);
            this.timer = timeToshow;
        }
    }
    public void PlayAgain()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
    public void Menu()
    {
        SceneManager.LoadScene("Main");
    }
}

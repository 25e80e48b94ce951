/*
 * Pushes a 2D body upward while Fire1 is held and reacts to trigger contacts. A "catch" contact
 * spawns a leaf. A "Mouth" or "Finish" contact shows the game over panel and hides the sprite.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class spaceMove : MonoBehaviour
{
    private Rigidbody2D rb;
    private Vector2 moveDirection;
    public float gravity;

    public bool whenStart;

    public GameObject leaf;

    public GameObject panelGameover;

    SpriteRenderer sp;



    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        sp = GetComponent<SpriteRenderer>();
    }
    void FixedUpdate()
    {
        PlayerPrefs.DeleteAll();
        if (Input.GetButton("Fire1") )
        {
            // The force is added on every fixed step, so holding the button keeps pushing. Turning
            // off isKinematic hands the body to physics.
            rb.AddForce(Vector2.up * 50);
            rb.isKinematic = false;
            CrateSpawn.instace.cc = true;


        }
        else
        {
            
                moveDirection.y -= gravity * Time.deltaTime;


        }
        if(CompleteScript.comp.SavedPoints >= 100 || CompleteScript.comp.SavedPoints == 100)
        {
            whenStart = true;
        }
    }


    void OnTriggerEnter2D(Collider2D col)
    {
        if(col.gameObject.tag == "catch")
        {
            // No position is given, so the leaf appears wherever the prefab places it.
            Instantiate(leaf);
        }

        if(col.gameObject.tag == "Mouth")
        {
            panelGameover.SetActive(true);
            // Only the sprite is hidden; the object and its collider stay, so later triggers can
            // still fire.
            sp.enabled = false;
        }

        if (col.gameObject.tag == "Finish")
        {
            panelGameover.SetActive(true);
            sp.enabled = false;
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

using UnityEngine;

/// <summary>
/// A spawned potion that follows the pointer while dragged and heals the player by 5 when it
/// touches the mouth collider.
/// </summary>
public class redMedicine : MonoBehaviour
{
    public HeartManage hm;
    public PlayerClickable pl;
    public MedHandler mh;
    private float distance = 10;
    private bool  whenHeartFull = true;
 
    // Start is called before the first frame update
    void Start()
    {
        // Looks up the scene objects by tag, because the potion is instantiated at runtime and has
        // no references set in the inspector.
        pl = GameObject.FindWithTag("Player").GetComponent<PlayerClickable>();
        hm = GameObject.FindWithTag("Heart").GetComponent<HeartManage>();
        mh = GameObject.FindWithTag("Med").GetComponent<MedHandler>();
    }

    // FixedUpdate is called at a fixed time step
    void FixedUpdate()
    {
        // Feeding is blocked only after hearts reach exactly 55 and is allowed again once they
        // drop to 50 or below, so values from 51 to 54 keep whichever state came last.
        if (hm.currHeart==55)
        {
            whenHeartFull = false;
        }
        if (hm.currHeart <= 50)
        {
            whenHeartFull = true;
        }
        // Already covered by the check above, since 0 is also at most 50.
        if (hm.currHeart <= 0)
        {
            whenHeartFull = true;
        }
    }

    private void OnMouseDrag()
    {
        //so when you click on the Potion, it follows you mouse
        Vector3 mousePos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, distance);
        Vector3 objPos = Camera.main.ScreenToWorldPoint(mousePos);
        transform.position = objPos;

    }

    private void OnMouseUp()
    {
        // Releasing the pointer anywhere other than the mouth throws the potion away, so it is
        // wasted if it is not dropped on the mouth.
        Destroy(this.gameObject);//if after clicked, the potion still there destroy it
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        //When the Potion touch a player Mouth
        if (col.gameObject.tag == "Mouth"&&whenHeartFull)
        {
            // Clears the player's no-health state and signals PlayerClickable to go back to the
            // idle animation on its next FixedUpdate.
            hm.Increaseheart(5);
            pl.NoHeart = false;
            pl.WhenPotined = true;
            Destroy(this.gameObject);
            Debug.Log("hit mouth");
        }
    }
}

using UnityEngine;

public class SpitScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Resets each frame but still removes the object about two seconds after it spawns.
        Destroy(this.gameObject,2f);
    }


}

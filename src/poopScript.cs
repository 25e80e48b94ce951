using UnityEngine;

/// <summary>
/// Tapping the object spawns a leaf where it sits, then hides the poop object.
/// </summary>
public class poopScript : MonoBehaviour
{

    public GameObject leaf;
    public GameObject poop;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Needs a collider on this object for mouse or touch input to reach it.
    /// </summary>
    void OnMouseDown()
    {
       GameObject newleaf= Instantiate(leaf);
       newleaf.transform.position= this.transform.position;

        poop.SetActive(false);

    }
}

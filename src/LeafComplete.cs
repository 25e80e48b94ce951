using UnityEngine;

public class LeafComplete : MonoBehaviour {
    public GameObject leaf;
    public Transform leafPos;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// Spawns a leaf at leafPos each time an object tagged "Player" enters.
    /// </summary>
    void OnTriggerEnter2D(Collider2D col)
    {
        if(col.gameObject.tag == "Player")
        {
            GameObject lef = Instantiate(leaf);
            lef.transform.position = leafPos.transform.position;
        }
    }
}

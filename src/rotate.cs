using UnityEngine;

public class rotate : MonoBehaviour
{
    public float speed;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Rotates about the z axis at speed degrees per second, independent of frame rate.
        transform.Rotate(Vector3.forward* Time.deltaTime * speed);
    }
}

using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Turns its own trigger off for 2 seconds after the Player passes, so one pass counts once.
/// </summary>
public class ShootHit : MonoBehaviour
{
    private BoxCollider2D collide;
    // Start is called before the first frame update
    void Start()
    {
        collide = GetComponent<BoxCollider2D>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Overlaps during the 2 second window are ignored because the collider is disabled.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            collide.enabled = false;
            StartCoroutine(colliderContinue());
        }
    }
    IEnumerator colliderContinue()
    {
        yield return new WaitForSeconds(2f);
        collide.enabled = true;
    }
}

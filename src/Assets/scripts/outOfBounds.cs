/*
 * Moves any collider that enters this trigger back to the world origin.
 */
using UnityEngine;

public class outOfBounds : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D collision) {
        collision.transform.position = new Vector3(0, 0, 0);
    }
}

/*
 * Rotates this object about Z so its X axis points at the mouse cursor, converting the Atan2
 * result from radians to degrees.
 */
using UnityEngine;

public class rotateWeapon : MonoBehaviour
{
    Vector3 mousePos;
    Vector3 del;

    public void Update() {
        del = Camera.main.ScreenToWorldPoint(Input.mousePosition) - transform.position;
        transform.rotation = Quaternion.Euler(0f, 0f, Mathf.Atan2(del.y, del.x)*(180f/Mathf.PI));
    }
}

/*
 * Opens the shop panel while the player stands in this trigger between waves, and closes it when
 * the player leaves. SwordHit reads inShop to block attacks.
 */
using UnityEngine;

public class openShop : MonoBehaviour
{
    public bool inShop;
    private void OnTriggerStay2D(Collider2D collision)
    {
        // The inShop check stops the panel from being reactivated on every physics step of the
        // stay.
        if (collision.gameObject.name == "Player" && !GameObject.Find("Main Camera").GetComponent<game>().inGame && !inShop)
        {
            GameObject.Find("Main Camera").transform.Find("shop").gameObject.SetActive(true);
            inShop = true;
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.gameObject.name == "Player" && !GameObject.Find("Main Camera").GetComponent<game>().inGame)
        {
            GameObject.Find("Main Camera").transform.Find("shop").gameObject.SetActive(false);
            inShop = false;
        }
    }
}

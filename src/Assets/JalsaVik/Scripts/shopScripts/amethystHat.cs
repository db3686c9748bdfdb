/*
 * Fills the shared shop panel under the Main Camera with this item's name, bonus and price when
 * show is called, then decides which purchase button to show. The hat level on the game component
 * decides it: at 4 or more only noBuy is shown; otherwise only buy is shown and the game's shop
 * field is set to 8.
 */
using UnityEngine;
using TMPro;

public class amethystHat : MonoBehaviour
{
    public AudioSource audioSource;

    public void show() {
        audioSource.Play();

        // Every lookup goes by name from the Main Camera, so shop and its name, upgrade, cost, buy
        // and noBuy children must exist under those exact names, or Find returns null and the next
        // member access throws.
        GameObject.Find("Main Camera").transform.Find("shop").transform.Find("name").GetComponent<TextMeshProUGUI>().text = "Аметистовая шляпа";
        GameObject.Find("Main Camera").transform.Find("shop").transform.Find("upgrade").GetComponent<TextMeshProUGUI>().text = "+300% Урон";
        GameObject.Find("Main Camera").transform.Find("shop").transform.Find("cost").GetComponent<TextMeshProUGUI>().text = "40 Золота";
        if (GameObject.Find("Main Camera").GetComponent<game>().hat >= 4) {
            GameObject.Find("Main Camera").transform.Find("shop").transform.Find("noBuy").gameObject.SetActive(true);
            GameObject.Find("Main Camera").transform.Find("shop").transform.Find("buy").gameObject.SetActive(false);
        }
        else {
            GameObject.Find("Main Camera").transform.Find("shop").transform.Find("noBuy").gameObject.SetActive(false);
            GameObject.Find("Main Camera").transform.Find("shop").transform.Find("buy").gameObject.SetActive(true);
            // shop is set only on the buyable branch, so with hat at 4 or above it keeps whatever
            // value an earlier call left there.
            GameObject.Find("Main Camera").GetComponent<game>().shop = 8;
        }
    }
}

/*
 * Fills the shop panel under Main Camera with this item's name, upgrade and cost text when show is
 * called, then picks which buy button to show from the game component's chest count.
 */
using UnityEngine;
using TMPro;

public class chainChest : MonoBehaviour
{
    public AudioSource audioSource;

    public void show()
    {
        // The sound plays on every call, whether or not the item can be bought.
        audioSource.Play();
        GameObject.Find("Main Camera").transform.Find("shop").transform.Find("name").gameObject.GetComponent<TextMeshProUGUI>().text = "Кольчуга";
        GameObject.Find("Main Camera").transform.Find("shop").transform.Find("upgrade").gameObject.GetComponent<TextMeshProUGUI>().text = "28% Броня";
        GameObject.Find("Main Camera").transform.Find("shop").transform.Find("cost").gameObject.GetComponent<TextMeshProUGUI>().text = "8 Золота";
        // With chest at 1 or more, only noBuy is shown and shop keeps its previous value.
        if (GameObject.Find("Main Camera").GetComponent<game>().chest >= 1)
        {
            GameObject.Find("Main Camera").transform.Find("shop").transform.Find("noBuy").gameObject.SetActive(true);
            GameObject.Find("Main Camera").transform.Find("shop").transform.Find("buy").gameObject.SetActive(false);
        }
        else
        {
            GameObject.Find("Main Camera").transform.Find("shop").transform.Find("noBuy").gameObject.SetActive(false);
            GameObject.Find("Main Camera").transform.Find("shop").transform.Find("buy").gameObject.SetActive(true);
            // shop changes only in this branch, so chest 0 sets it to 9, while chest 1 leaves it
            // as it was.
            GameObject.Find("Main Camera").GetComponent<game>().shop = 9;
        }
    }
}

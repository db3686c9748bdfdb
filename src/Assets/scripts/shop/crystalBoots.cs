/*
 * Fills the camera's shop panel with this item's name, bonus and price, playing a sound each time.
 * If the game's boots level is already 2 or higher, the noBuy element is shown instead of buy.
 * Otherwise buy is shown and the game's shop field is set to 14.
 */
using UnityEngine;
using TMPro;

public class crystalBoots : MonoBehaviour
{
    public AudioSource audioSource;
    public void show()
    {
        audioSource.Play();
        GameObject.Find("Main Camera").transform.Find("shop").transform.Find("name").gameObject.GetComponent<TextMeshProUGUI>().text = "Кристальные ботинки";
        GameObject.Find("Main Camera").transform.Find("shop").transform.Find("upgrade").gameObject.GetComponent<TextMeshProUGUI>().text = "+20% Скорость";
        GameObject.Find("Main Camera").transform.Find("shop").transform.Find("cost").gameObject.GetComponent<TextMeshProUGUI>().text = "25 Золота";
        if (GameObject.Find("Main Camera").GetComponent<game>().boots >= 2)
        {
            GameObject.Find("Main Camera").transform.Find("shop").transform.Find("noBuy").gameObject.SetActive(true);
            GameObject.Find("Main Camera").transform.Find("shop").transform.Find("buy").gameObject.SetActive(false);
        }
        else
        {
            GameObject.Find("Main Camera").transform.Find("shop").transform.Find("noBuy").gameObject.SetActive(false);
            GameObject.Find("Main Camera").transform.Find("shop").transform.Find("buy").gameObject.SetActive(true);
            // Unlike the owned case, this branch writes the shop field, so a previously selected
            // item's value stays when the boots are already owned.
            GameObject.Find("Main Camera").GetComponent<game>().shop = 14;
        }
    }
}

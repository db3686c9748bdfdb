/*
 * Shows this item's name, bonus and price on the camera's shop panel and plays a sound. If the
 * game's hat level is 2 or higher, noBuy is shown. Otherwise buy is shown and the shop field is
 * set to 6.
 */
using UnityEngine;
using TMPro;

public class rubyHat : MonoBehaviour
{
    public AudioSource audioSource;
    public void show()
    {
        audioSource.Play();
        GameObject.Find("Main Camera").transform.Find("shop").transform.Find("name").gameObject.GetComponent<TextMeshProUGUI>().text = "Рубиновая шляпа";
        // SwordHit's hat table gives 1 at index 2, which adds 100% to the damage multiplier.
        GameObject.Find("Main Camera").transform.Find("shop").transform.Find("upgrade").gameObject.GetComponent<TextMeshProUGUI>().text = "+100% Урон";
        GameObject.Find("Main Camera").transform.Find("shop").transform.Find("cost").gameObject.GetComponent<TextMeshProUGUI>().text = "14 Золота";
        if (GameObject.Find("Main Camera").GetComponent<game>().hat >= 2)
        {
            GameObject.Find("Main Camera").transform.Find("shop").transform.Find("noBuy").gameObject.SetActive(true);
            GameObject.Find("Main Camera").transform.Find("shop").transform.Find("buy").gameObject.SetActive(false);
        }
        else
        {
            GameObject.Find("Main Camera").transform.Find("shop").transform.Find("noBuy").gameObject.SetActive(false);
            GameObject.Find("Main Camera").transform.Find("shop").transform.Find("buy").gameObject.SetActive(true);
            GameObject.Find("Main Camera").GetComponent<game>().shop = 6;
        }
    }
}

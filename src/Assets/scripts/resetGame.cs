/*
 * Plays a sound and sets the saved upgrade, equipment and gold levels and the rebirth points to
 * zero in PlayerPrefs. The next run then starts from base values.
 */
using UnityEngine;

public class resetGame : MonoBehaviour
{
    public AudioSource audioSource;

    public void reset() {
        audioSource.Play();
        PlayerPrefs.SetInt("goldLevel", 0);
        PlayerPrefs.SetInt("attackLevel", 0);
        PlayerPrefs.SetInt("defenseLevel", 0);
        PlayerPrefs.SetInt("speedLevel", 0);
        PlayerPrefs.SetInt("swordLevel", 0);
        PlayerPrefs.SetInt("hatLevel", 0);
        PlayerPrefs.SetInt("armorLevel", 0);
        PlayerPrefs.SetInt("rebirthPoints", 0);
    }
}

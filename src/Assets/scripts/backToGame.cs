/*
 * Resumes play from the pause menu: plays a sound, clears the camera's pause flag, hides the menu
 * and re-enables the PlayerArena component.
 */
using UnityEngine;
using UnityEngine.UI;

public class backToGame : MonoBehaviour
{
    public AudioSource audioSource;
    public void toGame()
    {
        audioSource.Play();
        GameObject.Find("Main Camera").GetComponent<game>().inPause = false;
        GameObject.Find("Main Camera").transform.Find("pauseMenu").gameObject.SetActive(false);
        GameObject.Find("Player").GetComponent<PlayerArena>().enabled = true;
        // Reactivates the child of Player/rotate whose index is the game component's sword value.
        GameObject.Find("Player").transform.Find("rotate").transform.GetChild(GameObject.Find("Main Camera").GetComponent<game>().sword).gameObject.SetActive(true);
        
    }
}

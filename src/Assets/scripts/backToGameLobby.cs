/*
 * Leaves the lobby pause menu by clearing the pointsAndExit pause flag, hiding the menu under Main
 * Camera and re-enabling the Player component.
 */
using UnityEngine;
using UnityEngine.UI;

public class backToGameLobby : MonoBehaviour
{
    public void toGame()
    {
        GameObject.Find("Main Camera").GetComponent<pointsAndExit>().inPause = false;
        GameObject.Find("Main Camera").transform.Find("pauseMenu").gameObject.SetActive(false);
        GameObject.Find("Player").GetComponent<Player>().enabled = true;
        
    }
}

/*
 * Exposes quit, which closes the built application through Application.Quit.
 */
using UnityEngine;

public class QuitGame : MonoBehaviour
{
    public void quit() {
        Application.Quit();
    }
}

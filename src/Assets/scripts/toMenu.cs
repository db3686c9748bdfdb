/*
 * Loads the scene at build index 0 when toMen is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class toMenu : MonoBehaviour
{
    public void toMen()
    {
        SceneManager.LoadScene(0);
    }
}

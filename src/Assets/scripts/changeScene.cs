/*
 * Starts a fade on the camera, raises the ui canvas to sorting order 2, and two seconds later
 * loads the scene whose build index is sceneNum.
 */
using UnityEngine;
using UnityEngine.Experimental.Rendering.Universal;
using UnityEngine.UIElements;
using UnityEngine.UI;
using UnityEngine.Animations;
using UnityEngine.SceneManagement;
using TMPro;

public class changeScene : MonoBehaviour
{
    [SerializeField]
    private int sceneNum;
    public AudioSource audioSource;
    public void change()
    {
        audioSource.Play();
        GameObject.Find("Main Camera").gameObject.GetComponent<Animator>().SetBool("fade", true);
        GameObject.Find("Main Camera").transform.Find("ui").gameObject.GetComponent<Canvas>().sortingOrder = 2;
        // The delay gives the fade time to play before the scene loads.
        Invoke("scene", 2f);
    }
    public void scene()
    {


        SceneManager.LoadScene(sceneNum);
    }
}

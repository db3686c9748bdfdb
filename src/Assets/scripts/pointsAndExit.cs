/*
 * Shows the saved rebirth points in a text field. Escape opens the pause menu and disables the
 * Player script. Once the Player's columnStat sets toArena, the animator fades out and scene 2
 * loads two seconds later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class pointsAndExit : MonoBehaviour
{
    public int rebirthPoints;
    public TMP_Text points;
    private Animator animator;
    public bool inPause;


    private void Awake() {
        // The value is read only once in Awake, so later changes to the saved points do not appear
        // here.
        rebirthPoints = PlayerPrefs.GetInt("rebirthPoints");
        points.text = rebirthPoints.ToString();
        animator = GetComponent<Animator>();
    }

    private void Update() {
        if (Input.GetKey(KeyCode.Escape)) {
            inPause = true;
            GameObject.Find("Main Camera").transform.Find("pauseMenu").gameObject.SetActive(true);
            GameObject.Find("Player").GetComponent<Player>().enabled = false;
        }

        if (GameObject.Find("Player").GetComponent<columnStat>().toArena) {
            animator.SetBool("fade", true);
            Invoke("changeScene", 2);
        }
    }

    private void changeScene() {
        SceneManager.LoadScene(2);
    }
    private void toMenu() {
        SceneManager.LoadScene(0);
    }
}

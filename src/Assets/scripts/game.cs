/*
 * Holds run state that other scripts read on the Main Camera: wave level, pause flag, equipment
 * levels, gold and a shop value. Awake loads equipment and starting gold from PlayerPrefs and
 * turns on the matching sword, hat and chest objects. Update pauses on Escape and starts the next
 * wave on N when no wave, shop or pause is active. It grants rebirth points after every tenth
 * wave, shows the win screen after wave 60, and fades to scene 1 once the player's health reaches
 * zero.
 */
using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;

public class game : MonoBehaviour
{
    public int level;
    public bool inGame;
    public int healthStart = 20;
    public int sword;
    public int hat;
    public int chest;
    public int boots;
    public int gold;
    public int shop;
    public bool isReward;

    private Animator animator;
    public bool inPause;

    public AudioSource audioSource;

    private void Awake() {
        sword = PlayerPrefs.GetInt("swordLevel");
        hat = PlayerPrefs.GetInt("hatLevel");
        chest = PlayerPrefs.GetInt("armorLevel");
        // Starting gold comes from a table indexed by goldLevel; for example, level 2 gives 20.
        // Valid levels are 0 to 3.
        gold = new int[] { 0, 10, 20, 40 }[PlayerPrefs.GetInt("goldLevel")];

        animator = GetComponent<Animator>();

        // Sword levels 0 to 2 each turn on a UI icon and a held model with the same name; any
        // other value turns on neither.
        if (sword == 0) {
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("weaponForm").transform.Find("woodSword").gameObject.SetActive(true);
            GameObject.Find("Player").transform.Find("rotate").transform.Find("woodSword").gameObject.SetActive(true);
        }
        if (sword == 1) {
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("weaponForm").transform.Find("stoneSword").gameObject.SetActive(true);
            GameObject.Find("Player").transform.Find("rotate").transform.Find("stoneSword").gameObject.SetActive(true);
        }
        if (sword == 2) {
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("weaponForm").transform.Find("metalSword").gameObject.SetActive(true);
            GameObject.Find("Player").transform.Find("rotate").transform.Find("metalSword").gameObject.SetActive(true);
        }

        // Hat and chest level 0 turn on no extra object.
        if (hat == 1) {
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("hatForm").transform.Find("sapphireHat").gameObject.SetActive(true);
        }
        if (hat == 2) {
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("hatForm").transform.Find("rubyHat").gameObject.SetActive(true);
        }

        if (chest == 1) {
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("chestForm").transform.Find("chainChest").gameObject.SetActive(true);
        }
        if (chest == 2) {
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("chestForm").transform.Find("metalChest").gameObject.SetActive(true);
        }
    }

    private void Update() {
        if (Input.GetKey(KeyCode.Escape)) {
            inPause = true;
            GameObject.Find("Main Camera").transform.Find("pauseMenu").gameObject.SetActive(true);

            GameObject.Find("Player").GetComponent<PlayerArena>().enabled = false;
            // GetChild(sword) hides the held sword by index, so the children of rotate must be
            // ordered by sword level.
            GameObject.Find("Player").transform.Find("rotate").transform.GetChild(sword).gameObject.SetActive(false);

        }

        // A wave starts only when no wave is running, the merchant's shop is closed, level is
        // below 60 and the game is not paused. GetKey is true on every frame the key is held, but
        // inGame becomes true at once, so one press starts one wave.
        if (Input.GetKey(KeyCode.N) && !inGame && !GameObject.Find("merchant").GetComponent<openShop>().inShop && level != 60 && !inPause) {
            inGame = true;
            level++;
            transform.Find("ui").transform.Find("newWave").gameObject.SetActive(false);
            transform.Find("ui").transform.Find("waveCount").GetComponent<TextMeshProUGUI>().text = "Волна " + level.ToString() + " началась";

            // removeCount clears the start banner four seconds later.
            Invoke("removeCount", 4);

            // Clearing isReward lets the tenth-wave check pay out again when this wave ends.
            isReward = false;
            audioSource.Play();
        }

        if (!inGame) {
            transform.Find("ui").transform.Find("newWave").gameObject.SetActive(true);
        }

        // Wave 60 is the last one: the N check above refuses to go past it, so this branch ends
        // the run with the win screen and a return to scene 0.
        if (level == 60 && !inGame) {
            GameObject.Find("Main Camera").transform.Find("ui").transform.Find("win").gameObject.SetActive(true);
            animator.SetBool("fade", true);
            Invoke("toMenu", 2);
        }

        GameObject.Find("Main Camera").transform.Find("ui").transform.Find("moneyValue").gameObject.GetComponent<TextMeshProUGUI>().text = gold.ToString();

        // Example: after wave 30, 30 / 10 adds 3 points once, because isReward then blocks repeats
        // until the next wave starts. Before the first wave, level 0 passes the modulo test and
        // adds 0.
        if (level % 10 == 0 && !isReward && !inGame) {
            PlayerPrefs.SetInt("rebirthPoints", PlayerPrefs.GetInt("rebirthPoints") + level / 10);
            isReward = true;
        }

        
        

        // Zero or negative health starts the fade and loads scene 1 after two seconds.
        if (GameObject.Find("Player").GetComponent<playerStat>().Health <= 0) {
            animator.SetBool("fade", true);
            Invoke("changeScene", 2);
        }
    }

    private void changeScene() {
        SceneManager.LoadScene(1);
    }

    private void toMenu() {
        SceneManager.LoadScene(0);
    }

    private void removeCount() {
        transform.Find("ui").transform.Find("waveCount").GetComponent<TextMeshProUGUI>().text = "";
    }
}

/*
 * Tracks player health: each frame it updates the camera's health bar fill, schedules a one-point
 * regen while below max, and recomputes hit damage from armor and defense tables. Touching a
 * werewolf clone outside pause subtracts that damage, then blocks further hits for half a second.
 */
using UnityEngine;
using UnityEngine.UI;

public class playerStat : MonoBehaviour
{
    public int dam = 4;
    public int Health = 20;
    private int maxHealth = 20;
    public float regenTime = 2.5f;
    private bool isRegen;
    private bool underAttack;
    private int damage;

    private float[] armor = new float[] { 0f, 0.28f, 0.48f, 0.64f, 0.76f };
    private float[] defense = new float[] { 0f, 0.2f, 0.4f, 0.6f, 0.8f };

    private void Update() {
        GameObject.Find("Main Camera").transform.Find("ui").transform.Find("health").transform.Find("healthBar").GetComponent<Image>().fillAmount = (float)Health / maxHealth;

        if (!isRegen && Health < maxHealth) {
            Invoke("Regen", regenTime);
            isRegen = true;
        }

        // For example, dam 4 with chest 1 (0.28) and defense level 1 (0.2) gives 4*0.72*0.8=2.3,
        // truncated to 2.
        damage =(int)( dam * (1 - armor[GameObject.Find("Main Camera").GetComponent<game>().chest]) * (1 - defense[PlayerPrefs.GetInt("defenseLevel")]));
    }

    private void Regen() {
        Health++;
        isRegen = false;
    }

    private void OnCollisionStay2D(Collision2D collision) {

        if (collision.gameObject.name == "werewolf(Clone)" && !underAttack && !GameObject.Find("Main Camera").GetComponent<game>().inPause) {
            // Truncation can reach zero, and such hits still cost one point.
            if (damage == 0) {
                Health--;
            }
            else {
                Health -= damage;
            }
            underAttack = true;

            Invoke("Invul", 0.5f);
        }

    }

    private void Invul() {
        underAttack = false;
    }

    

}

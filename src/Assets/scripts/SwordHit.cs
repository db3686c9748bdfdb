/*
 * Handles left-click sword swings, but only while the merchant's shop is closed. A swing fires the
 * Attack trigger, turns on a trigger collider for one second and plays a swing sound after a short
 * delay. When a werewolf clone leaves that trigger, damage is worked out from the sword, hat and
 * saved attack level and taken from the enemy's health. A defeated enemy is destroyed and may drop
 * gold, and the collider is turned off after a hit, a kill or the timer.
 */
using UnityEngine;

public class SwordHit : MonoBehaviour
{
    Animator animator;
    private float damageMultiplier;
    private int random;
    public AudioSource audioSource;
    private void Awake()
    {
        animator = GetComponent<Animator>();
    }

    private void Update()
    {
        if (Input.GetMouseButtonDown(0) && !GameObject.Find("merchant").GetComponent<openShop>().inShop)
        {
            // Clicks are ignored while either swing state is still playing (normalizedTime below
            // 1), so a swing can't be restarted partway through.
            if (GetComponentInChildren<Animator>().GetCurrentAnimatorStateInfo(0).IsName("SwordHit") && GetComponentInChildren<Animator>().GetCurrentAnimatorStateInfo(0).normalizedTime < 1)
            { }
            else if (GetComponentInChildren<Animator>().GetCurrentAnimatorStateInfo(0).IsName("SwordHit 0") && GetComponentInChildren<Animator>().GetCurrentAnimatorStateInfo(0).normalizedTime < 1)
            { }
            else
            {
                animator.SetTrigger("Attack");
                GetComponent<BoxCollider2D>().enabled = true;
                Invoke("ResetCollider", 1f);
                if (!audioSource.isPlaying)
                    Invoke("swordSound", 0.3f);
            }
        }
    }
    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.gameObject.name == "werewolf(Clone)")
        {
            if (collision.gameObject.GetComponent<enemy>().health > 0)
            {
                // Sword and hat must be indexes 0 to 4 and attackLevel 0 to 6. For example, sword
                // 1, hat 2 and level 1 give 6 * (1 + 1 + 0.5) = 15. The cast drops any fraction,
                // so 6.4 becomes 6.
                collision.gameObject.GetComponent<enemy>().health -= (int) (damageSword[GameObject.Find("Main Camera").GetComponent<game>().sword] * (1f + damageHat[GameObject.Find("Main Camera").GetComponent<game>().hat] + damageBoost[PlayerPrefs.GetInt("attackLevel")]));
                GetComponent<BoxCollider2D>().enabled = false;
            }
            // This check also runs right after the subtraction above, so a killing blow destroys
            // the enemy in the same call.
            if (collision.gameObject.GetComponent<enemy>().health <= 0)
            {
                // The roll is 1 to 100. Rolls 1 to 7 give 2 gold, rolls 8 to 22 give 1 gold, and
                // anything higher gives nothing.
                random = Random.Range(1, 101);
                if (random > 0 && random < 8)
                    GameObject.Find("Main Camera").GetComponent<game>().gold += 2;
                if (random > 7 && random < 23)
                    GameObject.Find("Main Camera").GetComponent<game>().gold += 1;
                Destroy(collision.gameObject);
                GetComponent<BoxCollider2D>().enabled = false;
            }
        }
    }
    private void ResetCollider()
    {
        GetComponent<BoxCollider2D>().enabled = false;
    }
    private void swordSound()
    {
        audioSource.Play();
    }
    float[] damageHat = new float[] { 0, 0.6f, 1, 1.8f, 3 };
    int[] damageSword = new int[] { 4, 6, 9, 14, 20 };
    float[] damageBoost = new float[] { 0, 0.5f, 1.25f, 2.38f, 4.06f, 6.6f, 10.4f };
}

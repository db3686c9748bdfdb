/*
 * Chases the Player with a NavMeshAgent set up for 2D and flips the sprite to face it. The agent
 * is switched off while the game component reports a pause. Starting health is copied from
 * game.healthStart in Awake. Touching the Player spawns a teeth object as a child of this enemy
 * and plays the bite sound if it is not already playing. Half a second later the first child is
 * destroyed. The agent stops while contact lasts and moves again at 3.5 when contact ends.
 */
using UnityEngine;
using UnityEngine.AI;

public class enemy : MonoBehaviour
{
    private NavMeshAgent agent;
    private Transform player;
    private Transform enem;
    private SpriteRenderer sprite;

    public int health;

    public GameObject teeth;

    public AudioSource audioSource;

    public void Awake()
    {
        agent = GetComponent<NavMeshAgent>();
        player = GameObject.Find("Player").transform;
        enem = GetComponent<Transform>();
        sprite = GetComponent<SpriteRenderer>();

        // Turning off rotation and up-axis updates keeps the agent from tilting the sprite out of
        // the XY plane.
        agent.updateRotation = false;
        agent.updateUpAxis = false;

        health = GameObject.Find("Main Camera").GetComponent<game>().healthStart;

    }

    public void Update()
    {
        if (player.position.x <= enem.position.x) {
            sprite.flipX = true;
        }
        else {
            sprite.flipX = false;
        }

        // A disabled agent stays in place; the destination is refreshed only on frames when it is
        // enabled.
        if (GameObject.Find("Main Camera").GetComponent<game>().inPause) {
            agent.enabled = false;
        }
        else {
            agent.enabled = true;
            agent.SetDestination(player.position);
        }
    }

    private void OnCollisionEnter2D(Collision2D collision) {
        if (collision.gameObject.name == "Player") {
            // The teeth appear 0.5 units above the enemy and are parented to it, so they follow
            // its movement.
            Instantiate(teeth, new Vector3(enem.position.x, enem.position.y + 0.5f, enem.position.z), Quaternion.identity, enem);
            if (!audioSource.isPlaying) {
                audioSource.Play();
            }
            Invoke("deleteTeeth", 0.5f);
        }
    }

    private void OnCollisionStay2D(Collision2D collision) {

        if (collision.gameObject.name == "Player") {
            // Zero speed holds the enemy still while it touches the Player; OnCollisionExit2D
            // restores 3.5.
            agent.speed = 0f;
        }

    }

    private void OnCollisionExit2D(Collision2D collision) {
        if (collision.gameObject.name == "Player") {
            agent.speed = 3.5f;
        }

    }

    private void summonTeeth() {
        Instantiate(teeth, new Vector3(enem.position.x, enem.position.y + 0.5f, enem.position.z), Quaternion.identity, enem);
    }

    private void deleteTeeth() {
        // Destroys whatever is child 0, so several contacts within half a second remove one child
        // per Invoke, oldest first.
        Destroy(enem.GetChild(0).gameObject);
    }
}

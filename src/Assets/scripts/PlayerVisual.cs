/*
 * Drives the player's sprite and Animator from input every frame. The sprite faces the side the
 * mouse cursor is on, and IsRunning follows whether any WASD key is held. Died is set once the
 * Player's playerStat reports health at or below zero.
 */
using UnityEngine;


public class PlayerVisual : MonoBehaviour
{
    SpriteRenderer spriteRenderer;

    float mousePos;
    Animator animator;
    bool isRunning;

    private void Awake() {
        spriteRenderer = GetComponent<SpriteRenderer>();
        animator = GetComponent<Animator>();
    }

    private void Update() {
        flip();
        isMove();
        // Died is only ever set to true here and is never cleared.
        if (GameObject.Find("Player").GetComponent<playerStat>().Health <= 0) {
            animator.SetBool("Died", true);
        }
        
    }

    private void flip() {

        // Only x is compared, so a cursor exactly level with the player leaves flipX false.
        mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;

        if (mousePos < transform.position.x) {
            spriteRenderer.flipX = true;
        }
        else {
            spriteRenderer.flipX = false;
        }
    }

    private void isMove() {
        if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.D))  {
            isRunning = true;
        }
        else {
            isRunning = false;
        }

        animator.SetBool("IsRunning", isRunning);
    }
}

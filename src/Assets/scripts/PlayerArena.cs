/*
 * Moves the player's Rigidbody2D every frame from WASD input. Left Shift gives a faster pace and
 * Left Control a slower one. The base speed is scaled by a saved speed upgrade from PlayerPrefs
 * and by the boots level held by the game component on the Main Camera.
 */
using UnityEngine;


public class PlayerArena : MonoBehaviour
{
    [SerializeField] private float moveSpeed;
    /// <summary>
    /// Bonus fractions indexed by the saved speedLevel, valid for 0 to 3.
    /// </summary>
    private float[] speed = new float[] { 0, 0.1f, 0.2f, 0.3f };
    /// <summary>
    /// Bonus fractions indexed by game.boots, valid for 0 to 2.
    /// </summary>
    private float[] bootsSpeed = new float[] { 0, 0.1f, 0.2f};


    private Rigidbody2D rb;

    private void Awake() {
        rb = GetComponent<Rigidbody2D>();
    }

    private void Update() {
        movement();
    }

    public void movement() {
        Vector2 inputVector = new Vector2(0, 0);

        // Later checks overwrite earlier ones, so holding W and S moves down and holding A and D
        // moves right.
        if (Input.GetKey(KeyCode.W)) {
            inputVector.y = +1;
        }
        if (Input.GetKey(KeyCode.A)) {
            inputVector.x = -1;
        }
        if (Input.GetKey(KeyCode.S)) {
            inputVector.y = -1;
        }
        if (Input.GetKey(KeyCode.D)) {
            inputVector.x = +1;
        }

        // Normalizing keeps diagonal moves at straight-line speed: (1,1) becomes about
        // (0.707,0.707).
        inputVector = inputVector.normalized;

        // Shift wins when both are held, and moveSpeed is reassigned every frame, so the
        // multiplier below never compounds.
        if (Input.GetKey(KeyCode.LeftShift)) {
            moveSpeed = 5.6f;
        }
        else if (Input.GetKey(KeyCode.LeftControl)) {
            moveSpeed = 1.3f;
        }
        else {
            moveSpeed = 4.3f;
        }

        // Example: sprinting at 5.6 with speedLevel 2 and boots 1 gives 5.6 × (1 + 0.2 + 0.1) =
        // 7.28.
        moveSpeed *= (1f + speed[PlayerPrefs.GetInt("speedLevel")] + bootsSpeed[GameObject.Find("Main Camera").GetComponent<game>().boots]);

        rb.MovePosition(rb.position + inputVector * moveSpeed * Time.fixedDeltaTime);
    }
}

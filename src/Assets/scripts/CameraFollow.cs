/*
 * Moves this object onto the object named Player in x and y every frame, and clears the animator's
 * fade flag when it wakes.
 */
using UnityEngine;
using UnityEngine.Experimental.Rendering.Universal;
using UnityEngine.UIElements;
using UnityEngine.UI;
using UnityEngine.Animations;
using UnityEngine.SceneManagement;

public class CameraFollow : MonoBehaviour
{
    private Transform player;
    private Transform target;
    private Animator animator;
    public void Awake()
    {
        target = GetComponent<Transform>();
        player = GameObject.Find("Player").transform;
        animator = GetComponent<Animator>();
        animator.SetBool("fade", false);


    }
    public void Update()
    {
        // Its own z is kept so the camera stays at its depth from the scene.
        target.position = new Vector3(player.position.x, player.position.y, target.position.z);
    }
}

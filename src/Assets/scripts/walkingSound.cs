/*
 * Plays the walking sound while any of W, A, S or D is held and stops it once none are.
 */
using UnityEngine;

public class walkingSound : MonoBehaviour
{
    public AudioSource audioSource;
    // Update is called once per frame
    void Update()
    {
        if ((Input.GetKey(KeyCode.W)) || (Input.GetKey(KeyCode.S)) || (Input.GetKey(KeyCode.A)) || (Input.GetKey(KeyCode.D)))
        {
            // Without this check the clip would restart every frame.
            if (!audioSource.isPlaying)
            {
                audioSource.Play();
            }
        }
        else
        {
            audioSource.Stop();
        }
    }
}

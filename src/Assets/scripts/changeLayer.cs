/*
 * Two seconds after waking, drops the attached canvas's sorting order to -1 so it draws behind
 * canvases with a higher order.
 */
using UnityEngine;
using UnityEngine.Experimental.Rendering.Universal;
using UnityEngine.UIElements;
using UnityEngine.UI;
using UnityEngine.Animations;
using UnityEngine.SceneManagement;

public class changeLayer : MonoBehaviour
{
    private Canvas canvas;
    private void Awake()
    {
        canvas = GetComponent<Canvas>();
        Invoke("change", 2f);
    }
    private void change()
    {
        canvas.sortingOrder = -1;
    }
}

/*
 * Clicking this object loads the scene at build index 0.
 */
using UnityEngine;

public class regresarCompositor : MonoBehaviour
{
    void OnMouseDown()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene(0);
    }
}

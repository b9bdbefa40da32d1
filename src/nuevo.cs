/*
 * Clicking this object loads the scene at build index 0 afresh.
 */
using UnityEngine;

public class nuevo : MonoBehaviour
{
    void OnMouseDown()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene(0);
    }
}

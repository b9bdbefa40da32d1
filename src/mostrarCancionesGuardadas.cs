/*
 * Clicking this object loads the scene at build index 1.
 */
using UnityEngine;

public class mostrarCancionesGuardadas : MonoBehaviour
{
    void OnMouseDown()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene(1);
    }
}

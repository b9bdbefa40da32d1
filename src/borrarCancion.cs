/*
 * Clicking deletes the song named by the linked slot's text through cargarGuardar.BorrarCancion,
 * then loads the scene at build index 1.
 */
using UnityEngine;

public class borrarCancion : MonoBehaviour
{
    public GameObject cancion;

    void OnMouseDown()
    {
        Debug.Log("entro");

        cancion sc = (cancion)cancion.GetComponent(typeof(cancion));

        Debug.Log(sc.texto.text);

        cargarGuardar.BorrarCancion(sc.texto.text);

        UnityEngine.SceneManagement.SceneManager.LoadScene(1);
    }
}

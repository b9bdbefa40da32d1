/*
 * Clicking opens the song named on the linked slot: unless its text reads "Empty", that name is
 * stored under "Abrir" and the scene at build index 0 loads.
 */
using UnityEngine;

public class abrirCancion : MonoBehaviour
{
    public GameObject cancion;

    void OnMouseDown()
    {
        cancion sc = (cancion)cancion.GetComponent(typeof(cancion));

        if (sc.texto.text.Trim() != "Empty")
        {
            PlayerPrefs.SetString("Abrir", sc.texto.text);

            UnityEngine.SceneManagement.SceneManager.LoadScene(0);
        }
    }
}

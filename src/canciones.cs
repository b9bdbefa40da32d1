/*
 * Fills the song slots when the scene starts. It clears the pending "Abrir" name, reads the saved
 * list, and writes each non-empty name into the TextMesh of the objects named Cancion1, Cancion2
 * and so on.
 */
using UnityEngine;

public class canciones : MonoBehaviour
{
	// Use this for initialization
	void Start () {

        PlayerPrefs.SetString("Abrir", string.Empty);

        string[] listaCanciones = cargarGuardar.ObtenerListaCanciones();

        if (listaCanciones != null)
        {
            // cont is 1-based to match the object names, so entry 0 lands in Cancion1. Slots with
            // no list entry keep their scene text.
            for (int cont = 1; cont <= listaCanciones.Length; cont++)
            {
                if (listaCanciones[cont - 1] != string.Empty)
                {
                    GameObject textoObjeto = GameObject.Find("Cancion" + cont);
                    TextMesh texto = textoObjeto.GetComponent<TextMesh>();
                    texto.text = listaCanciones[cont - 1];
                }
            }
        }
	}
}

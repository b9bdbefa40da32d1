/*
 * Click handler and save dialog. A click stops playback and, if fewer than 24 songs are saved,
 * shows an immediate-mode GUI. There the typed name is saved with the grid's current notes through
 * cargarGuardar.
 */
using UnityEngine;

public class guardarCancion : MonoBehaviour
{
    int Ancho, Alto;
    public string nombreCancion = string.Empty;
    bool MostrarUI;

    void Start()
    {
        // The screen's size is read once at scene start.
        Alto = Screen.height;
        Ancho = Screen.width;
        MostrarUI = false;
    }

    void OnMouseDown()
    {
        string[] listaCanciones = cargarGuardar.ObtenerListaCanciones();

        GameObject LineaReproducir = GameObject.Find("Linea");
        linea sc = (linea)LineaReproducir.GetComponent(typeof(linea));

        sc.reproducir = false;

        // No saved list (null) counts as zero songs. With 24 or more songs the dialog stays
        // hidden, which caps the list at 24.
        if (listaCanciones == null)
        {
            MostrarUI = true;
        }
        else if (listaCanciones.Length < 24)
        {
            MostrarUI = true;
        }
    }

    void OnGUI()
    {
         if (MostrarUI)
         {
            // Positions are fractions of the size read in Start; for example, on a screen 1920
            // pixels wide the label starts at about 914 pixels.
            GUI.Box(new Rect(0, 0, Ancho, Alto), string.Empty);
            GUI.Label(new Rect(Ancho / 2.1f, Alto / 3, Ancho, Alto), "Save");

            // TextField caps input at 20 characters, the same cut cancion.NombreCancion applies.
            nombreCancion = GUI.TextField(new Rect(Ancho / 2.45f, Alto / 2.5f, 180, 20), nombreCancion, 20);

            // Blank names and names holding the list's '|' separator are refused; an existing name
            // has its notes overwritten.
            if (GUI.Button(new Rect(Ancho / 2.7f, Alto / 2, 80, 20), "Guardar") && nombreCancion.Trim() != string.Empty && !nombreCancion.Contains("|"))
            {
                string[] Notas = leerPonerNotas.LeerNotas();

                cargarGuardar.GuardarCancion(nombreCancion, Notas);

                MostrarUI = false;
            }

            // Cancel only hides the dialog. The typed name is kept for the next opening, as it
            // also is after a save.
            if (GUI.Button(new Rect(Ancho / 1.85f, Alto / 2, 80, 20), "Cancelar"))
            {
                MostrarUI = false;
            }
        }
    }
}

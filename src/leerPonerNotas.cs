/*
 * Converts between the grid of cells named "C"+column+"R"+row (18 columns, 5 rows) and the stored
 * string form. LeerNotas writes each column as five comma-separated sound names, with "_" for an
 * empty cell. CargarNotas reads a saved song, finds each named palette object and copies its
 * sprite and clip into the matching cell. It then clears the selection on the "Camera" object's
 * general component.
 */
using UnityEngine;

public class leerPonerNotas : MonoBehaviour
{
    public static string[] LeerNotas()
    {
        string[] notas = new string[18];

        for (int contNota = 1; contNota < 19; contNota++)
        {
            string nota = string.Empty;

            for (int contRefuerzo = 1; contRefuerzo < 6; contRefuerzo++)
            {
                GameObject refuerzoNota = GameObject.Find("C" + contNota + "R" + contRefuerzo);
                ponerAudio sc = (ponerAudio)refuerzoNota.GetComponent(typeof(ponerAudio));

                // A column with only rows 1 and 3 filled reads like "A,_,B,_,_".
                nota += sc.sonidoSeleccionado != null ? sc.NombreSonidoSeleccionado + "," : "_" + ",";
            }

            // The loop always ends with a comma, so this drops that last comma.
            if (nota.Substring(nota.Length - 1, 1) == ",")
            {
                nota = nota.Remove(nota.Length - 1, 1);
            }

            notas[contNota - 1] = nota;
        }

        return notas;
    }

    public static string[] CargarNotas(string NombreCancion)
    {
        string[] notasCancion = cargarGuardar.ObtenerNotasCancion(NombreCancion);

        GameObject gj = GameObject.Find("Camera");
        general sc2 = (general)gj.GetComponent(typeof(general));

        // Every one of the 18 slots is split, so the saved string must hold all 18 columns.
        for (int cont = 1; cont <= notasCancion.Length; cont++)
        {
            string[] refuerzosNotas = notasCancion[cont - 1].Split(',');

            for (int cont2 = 1; cont2 <= refuerzosNotas.Length; cont2++)
            {
                if (refuerzosNotas[cont2 - 1] != "_")
                {
                    // The stored name is the palette sprite's name and is looked up as an object
                    // name, so each palette object and its sprite must share a name.
                    GameObject g = GameObject.Find(refuerzosNotas[cont2 - 1]);
                    selecionarSonido sc = (selecionarSonido)g.GetComponent(typeof(selecionarSonido));
                    SpriteRenderer sr = g.gameObject.GetComponent<SpriteRenderer>();
                    
                    GameObject celda = GameObject.Find("C" + cont + "R" + cont2);
                    ponerAudio scCelda = (ponerAudio)celda.GetComponent(typeof(ponerAudio));

                    scCelda.CargarSonido(sr, sc.sonido);
                }
            }
        }

        // Clearing the selection afterwards leaves no palette note selected for the next cell
        // click.
        sc2.notaSeleccionada = null;

        sc2.audioSeleccionado = null;

        return notasCancion;
    }
}

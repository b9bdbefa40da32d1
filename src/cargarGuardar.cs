/*
 * Stores songs in PlayerPrefs. Key "Canciones" holds the song names joined by '|', and key
 * "cancion"+name holds that song's columns joined by '|'. GuardarCancion adds a name to the list
 * only when it is new, and rewrites the notes key in either case. ObtenerNotasCancion splits the
 * notes back into an 18-slot array, and BorrarCancion drops the name and its notes key.
 * ObtenerListaCanciones returns null rather than an empty array when nothing is saved.
 */
using UnityEngine;

public class cargarGuardar : MonoBehaviour
{
    public static string[] ObtenerListaCanciones()
    {
        string cadenaCanciones = PlayerPrefs.GetString("Canciones");

        // A leading '|' is dropped before splitting, so "|a|b" yields {"a","b"}. An empty stored
        // string, which is also what GetString returns for a missing key, gives null.
        if (cadenaCanciones != string.Empty && cadenaCanciones.Substring(0, 1) == "|")
        {
            cadenaCanciones = cadenaCanciones.Remove(0, 1);
        }

        return cadenaCanciones != string.Empty ? cadenaCanciones.Split('|') : null;
    }

    public static void GuardarCancion(string NombreCancion, string[] Notas)
    {
        // Splitting an empty stored list gives one empty entry, {""}, and the rebuild below
        // removes the leading '|' this produces.
        string[] listaCanciones = PlayerPrefs.GetString("Canciones").Split('|');

        Debug.Log(PlayerPrefs.GetString("Canciones"));

        string listaNotas = string.Empty;
        bool cancionYaExiste = false;

        foreach (string cancion in listaCanciones)
        {
            if (cancion == NombreCancion)
            {
                cancionYaExiste = true;
                break;
            }
        }

        // Columns are joined with '|' and the trailing separator is removed, so {"a","b"} becomes
        // "a|b".
        foreach (string notas in Notas)
        {
            listaNotas += notas + "|";
        }

        if (listaNotas != string.Empty)
        {
            listaNotas = listaNotas.Remove(listaNotas.Length - 1, 1);
        }

        // For a name already listed, only its notes key is overwritten, so the list keeps one
        // entry per name.
        if (cancionYaExiste)
        {
            PlayerPrefs.SetString("cancion" + NombreCancion, listaNotas);
        }
        else
        {
            string nuevaListaCanciones = string.Empty;

            foreach (string cancion in listaCanciones)
            {
                nuevaListaCanciones += cancion + "|";
            }

            nuevaListaCanciones += NombreCancion;

            // Worked case: list "x" plus new name "y" builds "x|y", while an empty list builds
            // "|y", which is trimmed to "y". The trailing check below applies when the new name
            // itself is empty.
            if (nuevaListaCanciones.Substring(0, 1) == "|")
            {
                nuevaListaCanciones = nuevaListaCanciones.Remove(0, 1);
            }

            if (nuevaListaCanciones.Substring(nuevaListaCanciones.Length - 1, 1) == "|")
            {
                nuevaListaCanciones = nuevaListaCanciones.Remove(nuevaListaCanciones.Length - 1, 1);
            }

            Debug.Log(nuevaListaCanciones);

            PlayerPrefs.SetString("Canciones", nuevaListaCanciones);
            PlayerPrefs.SetString("cancion" + NombreCancion, listaNotas);
        }
    }

    public static string[] ObtenerNotasCancion(string NombreCancion)
    {
        // Slots beyond the stored column count stay null, and the stored string must split into at
        // most 18 parts. A missing key splits into {""}, so slot 0 becomes empty and the rest stay
        // null.
        string[] notasCancion = new string[18];

        string notasCanciones = PlayerPrefs.GetString("cancion" + NombreCancion);

        int i = 0;

        foreach (string notas in notasCanciones.Split('|'))
        { 
            notasCancion[i] = notas;

            i++;
        }

        return notasCancion;
    }

    public static void BorrarCancion(string NombreCancion)
    {
        string[] listaCanciones = PlayerPrefs.GetString("Canciones").Split('|');

        string nuevaListaCanciones = string.Empty;

        // With several names, every entry equal to the name is dropped and the rest are rejoined,
        // so "a|b|c" minus "b" becomes "a|c". The notes key is deleted in this branch even if the
        // name was not in the list.
        if (listaCanciones.Length > 1)
        {
            foreach (string cancion in listaCanciones)
            {
                if (cancion != NombreCancion)
                {
                    nuevaListaCanciones += cancion + "|";
                }
            }

            if (nuevaListaCanciones != string.Empty)
            {
                nuevaListaCanciones = nuevaListaCanciones.Remove(nuevaListaCanciones.Length - 1, 1);
            }
 
            PlayerPrefs.SetString("Canciones", nuevaListaCanciones);

            PlayerPrefs.DeleteKey("cancion" + NombreCancion);
        }
        else if (listaCanciones.Length == 1 && listaCanciones[0] == NombreCancion)
        {
            // A single-entry list is emptied only when the name is its entry, and that entry's
            // notes are deleted.
            PlayerPrefs.SetString("Canciones", string.Empty);

            PlayerPrefs.DeleteKey("cancion" + listaCanciones[0]);
        }
    }
}

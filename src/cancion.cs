/*
 * Holds one song slot's display name and a file name. Setting the display name cuts it to at most
 * 20 characters and shows the cut text on the linked TextMesh.
 */
using UnityEngine;

public class cancion : MonoBehaviour
{
    private string nombre;
    private string archivo;
    public TextMesh texto;

    public string NombreCancion
    {
        get
        {
            return nombre;
        }

        set
        {
            string nombreCancion = value;

            // Example: a 25-character name keeps characters 0 to 19, while a name of 20 or fewer
            // passes unchanged.
            if (value.Length > 20)
            {
                nombreCancion = value.Substring(0, 20);
            }

            nombre = nombreCancion;

            texto.text = nombreCancion;
        }
    }

    public string NombreArchivo
    {
        get
        {
            return archivo;
        }

        set
        {
            archivo = value;
        }
    }
}

/*
 * Holds the note picked in the palette, as its sprite and audio clip, for the grid cells to read.
 * On scene start it loads the song named in the "Abrir" preference. Setting a different non-null
 * sprite first turns the object whose name matches the old sprite's name back to white.
 */
using UnityEngine;

public class general : MonoBehaviour
{
    private Sprite nota;
    private AudioClip audioNota;

    public Sprite notaSeleccionada
    {
        get
        {
            return nota;
        }

        set
        {
            // Clearing to null skips the reset, as does picking a sprite with the same name.
            // selecionarSonido whitens its own object before it sets null.
            if (value != null && nota != null && nota.name != value.name && nota.name != string.Empty)
            {
                GameObject contenedorNota = GameObject.Find(nota.name);

                if (contenedorNota != null)
                {
                    SpriteRenderer srContenedorNota = contenedorNota.gameObject.GetComponent<SpriteRenderer>();

                    srContenedorNota.color = Color.white;
                }
            }

            nota = value;
        }
    }

    public AudioClip audioSeleccionado
    {
        get
        {
            return audioNota;
        }

        set
        {
            audioNota = value;
        }
    }

    // Use this for initialization
    void Start()
    {
        // The stored name is used once: it is cleared after loading, and the placeholder "Empty"
        // is cleared without loading. The loader receives the untrimmed value.
        if (PlayerPrefs.GetString("Abrir") != null)
        {
            string nombreCancion = PlayerPrefs.GetString("Abrir").Trim();

            if (nombreCancion != string.Empty)
            {
                if (nombreCancion != "Empty")
                {
                    leerPonerNotas.CargarNotas(PlayerPrefs.GetString("Abrir"));

                    PlayerPrefs.SetString("Abrir", string.Empty);
                }
                else
                {
                    PlayerPrefs.SetString("Abrir", string.Empty);
                }
            }
        }
    }
}

/*
 * A grid cell holding one sound. Clicking it with a palette note selected places that note's
 * sprite and clip and plays the clip once. Clicking again with the same note, or with no note
 * selected, empties the cell. CargarSonido fills the cell directly when a song loads, while
 * LeerNotas and reproducirSonidos read its clip and name.
 */
using UnityEngine;

public class ponerAudio : MonoBehaviour {

    string nombreSonido;

    public AudioClip sonido;
    
    AudioSource source;

    public Sprite spriteVacio;

    public AudioClip sonidoSeleccionado
    {
        get
        {
            return sonido;
        }
    }

    public string NombreSonidoSeleccionado
    {
        get
        {
            return nombreSonido;
        }
    }

    void OnMouseDown()
    {
        source = GetComponent<AudioSource>();
        SpriteRenderer spr = gameObject.GetComponent<SpriteRenderer>();

        GameObject gj = GameObject.Find("Camera");
        general sc = (general)gj.GetComponent(typeof(general));

        if (sc.notaSeleccionada != null)
        {
            // Sprites are compared by name, so placing the note already shown acts as a toggle
            // back to spriteVacio.
            if (spr.sprite.name != sc.notaSeleccionada.name)
            {
                spr.sprite = sc.notaSeleccionada;

                sonido = sc.audioSeleccionado;

                nombreSonido = sc.notaSeleccionada.name;

                source.PlayOneShot(sonido);
            }
            else
            {
                spr.sprite = spriteVacio;

                sonido = null;

                nombreSonido = string.Empty;
            }
        }
        else
        {
            spr.sprite = spriteVacio;

            sonido = null;

            nombreSonido = string.Empty;
        }
    }

    public void CargarSonido(SpriteRenderer paramSprite, AudioClip paramAudio)
    {
        SpriteRenderer spr = gameObject.GetComponent<SpriteRenderer>();

        spr.sprite = paramSprite.sprite;

        sonido = paramAudio;

        // The sprite name is what LeerNotas saves and what CargarNotas later looks up.
        nombreSonido = paramSprite.sprite.name;
    }
}

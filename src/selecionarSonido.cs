/*
 * A palette note. Clicking it plays its clip, marks it black and makes it the selected note on the
 * "Camera" object's general component. Clicking it again while it is black turns it white and
 * clears the selection.
 */
using UnityEngine;

public class selecionarSonido : MonoBehaviour {

    SpriteRenderer sprite;
    public AudioClip sonido;
    AudioSource source;

    void OnMouseDown()
    {
        source = GetComponent<AudioSource>();
        sprite = gameObject.GetComponent<SpriteRenderer>();

        GameObject gj = GameObject.Find("Camera");
        general sc = (general)gj.GetComponent(typeof(general));

        // The black color serves as this note's selected-state flag.
        if (sprite.color != Color.black)
        {
            source.PlayOneShot(sonido);

            sprite.color = Color.black;

            sc.notaSeleccionada = sprite.sprite;

            sc.audioSeleccionado = sonido;
        }
        else
        {
            sprite.color = Color.white;

            sc.notaSeleccionada = null;

            sc.audioSeleccionado = null;
        }

    }
}

/*
 * A column trigger: when a 2D collider enters it, each of its five linked cells that holds a clip
 * is played at once through this object's AudioSource.
 */
using UnityEngine;

public class reproducirSonidos : MonoBehaviour {

    public GameObject sonido1;
    public GameObject sonido2;
    public GameObject sonido3;
    public GameObject sonido4;
    public GameObject sonido5;

    AudioSource source;

    void Start ()
    {
        source = GetComponent<AudioSource>();
    }
	
	void Update ()
    {
	}

    /// <summary>
    /// The entering collider is not checked, so any collider sets it off. Cells are read at this
    /// moment, so edits made during playback are heard on the next pass.
    /// </summary>
    void OnTriggerEnter2D(Collider2D col)
    {   
        ponerAudio sc = (ponerAudio)sonido1.GetComponent(typeof(ponerAudio));
        ponerAudio sc2 = (ponerAudio)sonido2.GetComponent(typeof(ponerAudio));
        ponerAudio sc3 = (ponerAudio)sonido3.GetComponent(typeof(ponerAudio));
        ponerAudio sc4 = (ponerAudio)sonido4.GetComponent(typeof(ponerAudio));
        ponerAudio sc5 = (ponerAudio)sonido5.GetComponent(typeof(ponerAudio));

        // Empty cells hold a null clip and are skipped.
        if (sc.sonidoSeleccionado != null)
        {
            source.PlayOneShot(sc.sonidoSeleccionado);
        }

        if (sc2.sonidoSeleccionado != null)
        {
            source.PlayOneShot(sc2.sonidoSeleccionado);
        }

        if (sc3.sonidoSeleccionado != null)
        {
            source.PlayOneShot(sc3.sonidoSeleccionado);
        }

        if (sc4.sonidoSeleccionado != null)
        {
            source.PlayOneShot(sc4.sonidoSeleccionado);
        }

        if (sc5.sonidoSeleccionado != null)
        {
            source.PlayOneShot(sc5.sonidoSeleccionado);
        }
    }
}

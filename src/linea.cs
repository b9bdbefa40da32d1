/*
 * Moves the playhead rightwards from the left marker each frame while playing, and jumps it back
 * to the left marker once it passes the right one.
 */
using UnityEngine;

public class linea : MonoBehaviour {

    public GameObject lineaDerecha;
    public GameObject lineaIzquierda;

    private bool avanzar;

    public float velocidad;

    void Start()
    {
        transform.position = lineaIzquierda.transform.position;

        avanzar = false;
    }

    void Update()
    {
        if (avanzar)
        {
            // The step per frame is the right marker's x times velocidad, so speed depends on the
            // frame rate and on where that marker sits.
            transform.Translate(lineaDerecha.transform.position.x * velocidad, 0, 0);

            if (transform.position.x > lineaDerecha.transform.position.x)
            {
                transform.position = lineaIzquierda.transform.position;
            }
        }
    }

    /// <summary>
    /// Both starting and stopping rewind the playhead to the left marker before setting the flag.
    /// </summary>
    public bool reproducir
    {
        set
        {
            transform.position = lineaIzquierda.transform.position;

            avanzar = value;
        }
    }
}

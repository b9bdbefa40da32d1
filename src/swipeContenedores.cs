/*
 * Drags the nine sound containers sideways together while the mouse button is held. Once the
 * pointer has moved over 50 pixels from the press point, a direction is fixed. The containers then
 * move each frame until the leading one reaches its limit marker, which freezes the drag until the
 * next press or release. OnMouseDown and OnMouseUp reset all four state fields.
 */
using UnityEngine;

public class swipeContenedores : MonoBehaviour
{
    public GameObject maxSwipeIzquierda;
    public GameObject maxSwipeDerecha;

    public GameObject contenedorKick;
    public GameObject contenedorClap;
    public GameObject contenedorHat;
    public GameObject contenedorSnare;
    public GameObject contenedorBass;
    public GameObject contenedorLongBass;
    public GameObject contenedorDing;
    public GameObject contenedorGong;
    public GameObject contenedorOsc;

    /// <summary>
    /// posicionX is the press's screen x, or 0 when no press is tracked. It also sets the step size
    /// below.
    /// </summary>
    private float posicionX;
    /// <summary>
    /// swipe marks that a direction has been chosen, and detenerSwipe marks that a limit was
    /// reached.
    /// </summary>
    private bool swipe;
    private string direccionSwipe;
    private bool detenerSwipe;

    void Start ()
    {
        posicionX = 0;

        swipe = false;

        direccionSwipe = string.Empty;

        detenerSwipe = false;
    }
	
	void Update ()
    {
        if (Input.GetMouseButton(0))
        {
            if (!swipe)
            {
                // Direction is chosen once per press, after the pointer moves over 50 pixels
                // either way; a press at 400 with the pointer at 460 gives "Derecha". Holding the
                // button without a press here leaves posicionX at 0, so a pointer past x = 50
                // reads as "Derecha" and the step is 0.
                if (Mathf.Abs(posicionX - Input.mousePosition.x) > 50)
                {
                    if (posicionX < Input.mousePosition.x)
                    {
                        direccionSwipe = "Derecha";

                        swipe = true;
                    }
                    else
                    {
                        direccionSwipe = "Izquierda";

                        swipe = true;
                    }
                }
            }
            else if (!detenerSwipe)
            {
                if (direccionSwipe == "Izquierda")
                {
                    // The left limit is tested on contenedorKick only. All nine containers move by
                    // the same step, so their spacing holds. The step is press x times 0.0001, so
                    // a press at 400 moves 0.04 units per frame however far the pointer travels.
                    if (contenedorKick.transform.position.x > maxSwipeIzquierda.transform.position.x)
                    {
                        contenedorKick.transform.Translate((-posicionX * 0.0001f), 0, 0);
                        contenedorClap.transform.Translate((-posicionX * 0.0001f), 0, 0);
                        contenedorHat.transform.Translate((-posicionX * 0.0001f), 0, 0);
                        contenedorSnare.transform.Translate((-posicionX * 0.0001f), 0, 0);
                        contenedorBass.transform.Translate((-posicionX * 0.0001f), 0, 0);
                        contenedorLongBass.transform.Translate((-posicionX * 0.0001f), 0, 0);
                        contenedorDing.transform.Translate((-posicionX * 0.0001f), 0, 0);
                        contenedorGong.transform.Translate((-posicionX * 0.0001f), 0, 0);
                        contenedorOsc.transform.Translate((-posicionX * 0.0001f), 0, 0);
                    }
                    else
                    {
                        // Once the limit is reached, movement stays stopped until OnMouseDown or
                        // OnMouseUp clears detenerSwipe, even if the pointer turns back.
                        detenerSwipe = true;
                    }
                }
                else
                {
                    // The right limit is tested on contenedorOsc alone, with the same step applied
                    // to the right.
                    if (contenedorOsc.transform.position.x < maxSwipeDerecha.transform.position.x)
                    {
                        contenedorKick.transform.Translate((posicionX * 0.0001f), 0, 0);
                        contenedorClap.transform.Translate((posicionX * 0.0001f), 0, 0);
                        contenedorHat.transform.Translate((posicionX * 0.0001f), 0, 0);
                        contenedorSnare.transform.Translate((posicionX * 0.0001f), 0, 0);
                        contenedorBass.transform.Translate((posicionX * 0.0001f), 0, 0);
                        contenedorLongBass.transform.Translate((posicionX * 0.0001f), 0, 0);
                        contenedorDing.transform.Translate((posicionX * 0.0001f), 0, 0);
                        contenedorGong.transform.Translate((posicionX * 0.0001f), 0, 0);
                        contenedorOsc.transform.Translate((posicionX * 0.0001f), 0, 0);
                    }
                    else
                    {
                        detenerSwipe = true;
                    }
                }
            }
        }
	}

    /// <summary>
    /// A press here starts afresh, as a drag begun off this collider gets no release here.
    /// </summary>
    void OnMouseDown()
    {
        posicionX = Input.mousePosition.x;

        swipe = false;

        direccionSwipe = string.Empty;

        detenerSwipe = false;
    }

    /// <summary>
    /// Release clears everything and returns posicionX to 0, so the next hold needs a fresh press
    /// here to get a nonzero step.
    /// </summary>
    void OnMouseUp()
    {
        posicionX = 0;

        swipe = false;

        direccionSwipe = string.Empty;

        detenerSwipe = false;
    }
}

using UnityEngine;

/// <summary>
/// Runs only at Start, so a later change of screen size is not followed.
/// </summary>
public class ResolucionCamara : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Establecemos el alto y ancho deseados:
        float deseado_ancho = 16.0f;
        float deseado_alto = 9.0f;

        // Establecemos la relacion de aspecto deseada
        float deseada_aspecto = deseado_ancho / deseado_alto;

        // Tomamos las resoluciones de la pantalla:
        float alto = Screen.height;
        float ancho = Screen.width;

        // Establecemos la relacion de aspecto actual
        float relacionActual = ancho / alto;

        // Establecemos la diferencia de relacion de aspecto
        float diferencia = relacionActual / deseada_aspecto;

        // diferencia is the screen's width/height over 16/9; a 4:3 screen gives 1.333 / 1.778 =
        // 0.75.
        Camera c = GetComponent<Camera>();

        // Si la diferencia de aspecto es menor que uno vamos a añadir margenes arriba y debajo
        if (diferencia < 1.0f)
        {
            // Toma el objeto rectangular de la camara y ajusta su area, restandole
            // el valor necesario para los margenes
            Rect rect = c.rect;
            rect.width = 1.0f; // =100% de la pantalla
            rect.height = diferencia;
            rect.x = 0f;
            // Centres the band: with diferencia 0.75 each bar above and below takes 0.125 of the
            // screen.
            rect.y = (1 - diferencia) / 2.0f;

            // Finalmente se aplican las modificaciones
            c.rect = rect;
        }
        else
        {
            // Si no, se adjuntan margenes izquierdo y derechos
            float incremento = 1.0f / diferencia;
            Rect rect = c.rect;
            rect.width = incremento;
            rect.height = 1.0f;
            // A 2:1 screen gives diferencia 1.125, width 0.889 and a bar of about 0.056 on each
            // side.
            rect.x = (1 - incremento) / 2.0f;
            rect.y = 0.0f;
            // Finalmente se aplican las modificaciones
            c.rect = rect;
        }
	}

}

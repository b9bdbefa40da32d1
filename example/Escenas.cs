/*
 * Builds each scene's objects in code: Engine.AddScene registers Compositor and Canciones as the
 * builders for indices 0 and 1, and every object made here joins the scene through the GameObject
 * constructor. Objects are later reached by name, by the command line and by the tests, so the
 * names given here are part of how the program is driven.
 */
using UnityEngine;

/// <summary>
/// The two scenes that the engine's scene files would hold, built from src/'s scripts with their
/// public fields wired, and blank placeholder sprites and clips.
/// </summary>
public static class Escenas
{
    /// <summary>
    /// Order matters: index i places the palette item at x = 1 + 2.5 * i and picks the swipe field
    /// it is wired to, and each name is also its object's, sprite's and clip's name.
    /// </summary>
    public static readonly string[] Instrumentos = { "Kick", "Clap", "Hat", "Snare", "Bass", "LongBass", "Ding", "Gong", "Osc" };

    /// <summary>
    /// Scene 0: the palette above, the 18 x 5 grid under its columns, the playhead left of column 1.
    /// </summary>
    public static void Compositor()
    {
        GameObject camara = new GameObject("Camera");
        camara.AddComponent<Camera>();
        camara.AddComponent<general>();
        camara.AddComponent<ResolucionCamara>();

        GameObject[] contenedores = new GameObject[Instrumentos.Length];

        for (int i = 0; i < Instrumentos.Length; i++)
        {
            // Kick lands at x = 1 and Osc, the ninth, at 1 + 2.5 * 8 = 21, right on the right
            // swipe marker.
            contenedores[i] = Objeto(Instrumentos[i], 1 + 2.5f * i, 4);
            contenedores[i].AddComponent<SpriteRenderer>().sprite = new Sprite { name = Instrumentos[i] };
            contenedores[i].AddComponent<AudioSource>();
            // The stub's PlayOneShot prints the clip's name, so this name is what a "sound:" line
            // shows.
            contenedores[i].AddComponent<selecionarSonido>().sonido = new AudioClip { name = Instrumentos[i] };
        }

        swipeContenedores swipe = new GameObject("Swipe").AddComponent<swipeContenedores>();
        swipe.maxSwipeIzquierda = Objeto("LimiteIzquierda", -1, 4);
        swipe.maxSwipeDerecha = Objeto("LimiteDerecha", 21, 4);
        swipe.contenedorKick = contenedores[0];
        swipe.contenedorClap = contenedores[1];
        swipe.contenedorHat = contenedores[2];
        swipe.contenedorSnare = contenedores[3];
        swipe.contenedorBass = contenedores[4];
        swipe.contenedorLongBass = contenedores[5];
        swipe.contenedorDing = contenedores[6];
        swipe.contenedorGong = contenedores[7];
        swipe.contenedorOsc = contenedores[8];

        // One sprite is shared by every cell and by ponerAudio.spriteVacio; its name is what the
        // tests read to tell an empty cell.
        Sprite vacio = new Sprite { name = "Vacio" };

        // Column paso sits at x = paso; with the playhead's width 0.1, the trigger check fires
        // once their centres are closer than (0.8 + 0.1) / 2 = 0.45.
        for (int paso = 1; paso <= 18; paso++)
        {
            GameObject columna = Objeto("Columna" + paso, paso, 0);
            columna.AddComponent<AudioSource>();
            columna.AddComponent<Collider2D>().width = 0.8f;

            reproducirSonidos sonidos = columna.AddComponent<reproducirSonidos>();
            sonidos.sonido1 = Celda(paso, 1, vacio);
            sonidos.sonido2 = Celda(paso, 2, vacio);
            sonidos.sonido3 = Celda(paso, 3, vacio);
            sonidos.sonido4 = Celda(paso, 4, vacio);
            sonidos.sonido5 = Celda(paso, 5, vacio);
        }

        // At x = 0 the playhead is 1 from column 1, beyond 0.45, so it touches no column before it
        // moves.
        GameObject cabezal = Objeto("Linea", 0, 0);
        cabezal.AddComponent<Collider2D>().width = 0.1f;

        linea reproductor = cabezal.AddComponent<linea>();
        reproductor.lineaIzquierda = Objeto("LineaIzquierda", 0, 0);
        reproductor.lineaDerecha = Objeto("LineaDerecha", 19, 0);
        reproductor.velocidad = 0.01f;

        new GameObject("Play").AddComponent<play>();
        new GameObject("Stop").AddComponent<stop>();
        new GameObject("Guardar").AddComponent<guardarCancion>();
        new GameObject("Nuevo").AddComponent<nuevo>();
        new GameObject("Canciones").AddComponent<mostrarCancionesGuardadas>();
    }

    /// <summary>
    /// Scene 1: 24 slots, each a name to open and a button to delete it.
    /// </summary>
    public static void Canciones()
    {
        GameObject camara = new GameObject("Camera");
        camara.AddComponent<Camera>();
        camara.AddComponent<canciones>();
        camara.AddComponent<ResolucionCamara>();

        for (int n = 1; n <= 24; n++)
        {
            // Slot names "C1" to "C24" differ from cell names such as "C1R1", and the cells are
            // gone once this scene loads.
            cancion ranura = new GameObject("C" + n).AddComponent<cancion>();
            ranura.texto = new GameObject("Cancion" + n).AddComponent<TextMesh>();
            ranura.texto.text = "Empty";
            ranura.texto.gameObject.AddComponent<abrirCancion>().cancion = ranura.gameObject;

            new GameObject("Borrar" + n).AddComponent<borrarCancion>().cancion = ranura.gameObject;
        }

        new GameObject("Regresar").AddComponent<regresarCompositor>();
    }

    private static GameObject Objeto(string nombre, float x, float y)
    {
        GameObject objeto = new GameObject(nombre);
        objeto.transform.position = new Vector3(x, y, 0);
        return objeto;
    }

    private static GameObject Celda(int paso, int pista, Sprite vacio)
    {
        // Step 3, row 2 gives "C3R2" at (3, -2): rows hang below their column.
        GameObject celda = Objeto("C" + paso + "R" + pista, paso, -pista);
        celda.AddComponent<SpriteRenderer>().sprite = vacio;
        celda.AddComponent<AudioSource>();
        celda.AddComponent<ponerAudio>().spriteVacio = vacio;
        return celda;
    }
}

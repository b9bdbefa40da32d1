/*
 * Main sizes the screen from the first two arguments, opens the prefs file and starts scene 0
 * through Iniciar, then hands each line of standard input to Ejecutar until input ends. Ejecutar
 * maps each command onto Engine's press, move, frame, typing and click calls; a tap runs no frame,
 * while a press runs one.
 */
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Plays the engine's part: loads the scenes and passes a user's taps, drags and frames to the
/// scripts, one command a line from standard input.
/// </summary>
public static class Programa
{
    public static void Main(string[] args)
    {
        // Both sizes are read only when two or more arguments are given; with one, both stay 1920
        // by 1080.
        int ancho = args.Length > 1 ? int.Parse(args[0]) : 1920;
        int alto = args.Length > 1 ? int.Parse(args[1]) : 1080;

        Iniciar(ancho, alto, "playerprefs.txt");

        string orden;

        while ((orden = Console.ReadLine()) != null)
        {
            Ejecutar(orden);
        }
    }

    /// <summary>
    /// Starts as the engine does: the screen size, the prefs file, the build's scenes, scene 0.
    /// </summary>
    public static void Iniciar(int ancho, int alto, string archivoPreferencias)
    {
        // Set before Launch, so scene 0's scripts already see the size when their Start runs.
        Screen.SetResolution(ancho, alto, true);
        PlayerPrefs.Open(archivoPreferencias);
        Engine.AddScene(0, Escenas.Compositor);
        Engine.AddScene(1, Escenas.Canciones);
        Engine.Launch();
    }

    public static void Ejecutar(string orden)
    {
        string[] partes = orden.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Everything after the command word, inner spaces kept: "type Dos Tres" gives "Dos Tres",
        // while "type" followed only by spaces splits to one word and gives an empty string.
        string resto = partes.Length > 1 ? orden.Trim().Substring(partes[0].Length).Trim() : string.Empty;
        GameObject objeto = partes.Length > 1 ? GameObject.Find(partes[1]) : null;

        switch (partes.Length > 0 ? partes[0] : string.Empty)
        {
            // Presses at the pointer's current x, so a tap leaves the pointer where it was; no
            // frame runs between press and release.
            case "tap" when objeto != null:
                Engine.Press(objeto, Input.mousePosition.x);
                Engine.Release();
                break;

            // For "drag Swipe 1000 200 60", frame 1 sees x = 1000 - 800 / 60 ≈ 986.67 and frame 60
            // sees 200; a count of 0 or less presses and releases with no frame.
            case "drag" when objeto != null && partes.Length == 5 && Numero(partes[2], out float x1) && Numero(partes[3], out float x2) && int.TryParse(partes[4], out int cuadros):
                Engine.Press(objeto, x1);

                for (int cuadro = 1; cuadro <= cuadros; cuadro++)
                {
                    Engine.MoveMouse(x1 + (x2 - x1) * cuadro / cuadros);
                    Engine.Frame();
                }

                Engine.Release();
                break;

            case "frames" when partes.Length == 2 && int.TryParse(partes[1], out int total):
                for (int cuadro = 0; cuadro < total; cuadro++)
                {
                    Engine.Frame();
                }

                break;

            case "type":
                Engine.Type(resto);
                break;

            // The click is read only during a frame's OnGUI pass, so one frame runs at once.
            case "press" when resto != string.Empty:
                Engine.Click(resto);
                Engine.Frame();
                break;

            case "show" when partes.Length == 1:
                Console.WriteLine(string.Join(Environment.NewLine, Engine.Drawn));
                break;

            case "show" when objeto != null:
                Mostrar(objeto);
                break;

            // Reached when a guard above fails: no object of that name in the loaded scene, or
            // drag's numbers don't parse.
            case "tap":
            case "drag":
            case "show":
                Console.WriteLine("no object named " + (partes.Length > 1 ? partes[1] : "(none)") + ", or its numbers are wrong");
                break;

            default:
                Console.WriteLine("unknown command: " + orden);
                break;
        }
    }

    private static bool Numero(string texto, out float numero)
    {
        // Invariant culture, so "0.5" parses whatever the machine's locale.
        return float.TryParse(texto, NumberStyles.Float, CultureInfo.InvariantCulture, out numero);
    }

    /// <summary>
    /// The object's position, then its sprite and colour, text and camera rect, whichever it has.
    /// </summary>
    private static void Mostrar(GameObject objeto)
    {
        string linea = objeto.name + ": position " + objeto.transform.position;
        SpriteRenderer sprite = objeto.GetComponent<SpriteRenderer>();
        TextMesh texto = objeto.GetComponent<TextMesh>();
        Camera camara = objeto.GetComponent<Camera>();

        if (sprite != null)
        {
            linea += ", sprite " + sprite.sprite.name + ", colour " + sprite.color;
        }

        if (texto != null)
        {
            linea += ", text " + texto.text;
        }

        if (camara != null)
        {
            linea += ", rect " + camara.rect;
        }

        Console.WriteLine(linea);
    }
}

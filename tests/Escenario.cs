using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine is one static world, as in a game: the tests take turns in it.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the program as a user does, on a 16:9 screen with no saved songs, and drives it
/// with the example's own commands.
/// </summary>
public abstract class Escenario
{
    protected Escenario()
    {
        Programa.Iniciar(1920, 1080, null);
    }

    /// <summary>
    /// Runs the commands and returns what the program printed.
    /// </summary>
    protected static string Correr(params string[] ordenes)
    {
        TextWriter consola = Console.Out;
        StringWriter salida = new StringWriter();
        Console.SetOut(salida);

        try
        {
            foreach (string orden in ordenes)
            {
                Programa.Ejecutar(orden);
            }
        }
        finally
        {
            Console.SetOut(consola);
        }

        return salida.ToString();
    }

    protected static string[] Sonidos(string salida)
    {
        return salida.Split('\n').Where(l => l.StartsWith("sound: ")).Select(l => l.Substring(7).Trim()).ToArray();
    }

    protected static string Sprite(string nombre)
    {
        return GameObject.Find(nombre).GetComponent<SpriteRenderer>().sprite.name;
    }

    protected static string Texto(string nombre)
    {
        return GameObject.Find(nombre).GetComponent<TextMesh>().text;
    }

    protected static float X(string nombre)
    {
        return GameObject.Find(nombre).transform.position.x;
    }

    /// <summary>
    /// Saves the grid under that name through the Save dialog.
    /// </summary>
    protected static void Guardar(string nombre)
    {
        Correr("tap Guardar", "type " + nombre, "press Guardar");
    }
}

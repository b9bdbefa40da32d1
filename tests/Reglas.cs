/*
 * Checks edge cases of saving, listing, opening, deleting and swiping, driving the program by its
 * commands or calling the song store directly.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The rules that the jobs rest on.
/// </summary>
public class Reglas : Escenario
{
    [Fact]
    public void NombreEnBlancoRechazado()
    {
        // "type" and three spaces splits to one word, so the typed name is empty; nothing is saved
        // and the dialog stays open.
        Guardar("   ");

        Assert.Equal(string.Empty, PlayerPrefs.GetString("Canciones"));
        Correr("frames 1");
        Assert.Contains("Button: Guardar", Engine.Drawn);
    }

    [Fact]
    public void NombreExistenteConservaSuLugar()
    {
        Correr("tap Kick", "tap C1R1");
        Guardar("Uno");
        Guardar("Dos");
        Correr("tap C1R1", "tap C2R1");
        // Re-saving "Uno" keeps its first place in the list and overwrites its grid, now with Kick
        // in column 2 only.
        Guardar("Uno");

        Assert.Equal("Uno|Dos", PlayerPrefs.GetString("Canciones"));
        Assert.StartsWith("_,_,_,_,_|Kick,_,_,_,_|", PlayerPrefs.GetString("cancionUno"));
    }

    [Fact]
    public void DialogoCerradoConVeinticuatroCanciones()
    {
        // Twenty-three songs saved directly still let the dialog open; after the twenty-fourth,
        // tapping Guardar draws nothing.
        for (int n = 1; n <= 23; n++)
        {
            cargarGuardar.GuardarCancion("Cancion" + n, leerPonerNotas.LeerNotas());
        }

        Correr("tap Guardar", "frames 1");
        Assert.Contains("Button: Guardar", Engine.Drawn);

        Guardar("Ultima");
        Correr("tap Guardar", "frames 1");
        Assert.Empty(Engine.Drawn);
    }

    [Fact]
    public void RanuraVaciaNoAbreNada()
    {
        Guardar("Uno");
        Correr("tap Canciones", "tap Cancion2");

        Assert.Equal("Uno", Texto("Cancion1"));
        Assert.Equal(string.Empty, PlayerPrefs.GetString("Abrir"));
    }

    [Fact]
    public void BorrarUnaDeVarias()
    {
        Guardar("Uno");
        Guardar("Dos");
        Guardar("Tres");
        Correr("tap Canciones", "tap Borrar2");

        // Deleting the second of three moves the third up into its slot.
        Assert.Equal(new[] { "Uno", "Tres", "Empty" }, new[] { Texto("Cancion1"), Texto("Cancion2"), Texto("Cancion3") });
        Assert.Equal(string.Empty, PlayerPrefs.GetString("cancionDos"));
        Assert.NotEqual(string.Empty, PlayerPrefs.GetString("cancionTres"));
    }

    [Fact]
    public void DeslizarSeDetieneEnElLimite()
    {
        Correr("drag Swipe 1000 200 60");
        Assert.InRange(X("Kick"), -1.1f, -1f);

        // Back right, until Osc reaches the right marker.
        Correr("drag Swipe 100 1000 300");
        Assert.InRange(X("Osc"), 21f, 21.02f);
    }
}

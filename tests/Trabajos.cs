/*
 * Walks through each user-facing feature once, asserting on printed sounds, sprite names, colours,
 * prefs strings and positions. The base constructor relaunches scene 0, so grid, palette and
 * playhead start as Escenas builds them, and time starts from zero.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// One test for each job of the composer and its saved songs.
/// </summary>
public class Trabajos : Escenario
{
    [Fact]
    public void ElegirSonido()
    {
        // Tapping a palette item plays its clip once and turns it black, which the tests read as
        // selected.
        Assert.Equal(new[] { "Kick" }, Sonidos(Correr("tap Kick")));
        Assert.Equal(Color.black, GameObject.Find("Kick").GetComponent<SpriteRenderer>().color);

        Correr("tap Clap");
        Assert.Equal(Color.white, GameObject.Find("Kick").GetComponent<SpriteRenderer>().color);
        Assert.Equal(Color.black, GameObject.Find("Clap").GetComponent<SpriteRenderer>().color);

        // Tapping the selected item again turns it white, so the next cell tap leaves the cell
        // empty.
        Correr("tap Clap", "tap C1R1");
        Assert.Equal(Color.white, GameObject.Find("Clap").GetComponent<SpriteRenderer>().color);
        Assert.Equal("Vacio", Sprite("C1R1"));
    }

    [Fact]
    public void PonerYQuitarSonido()
    {
        // One Kick comes from the palette tap, the other from placing it in the cell.
        Assert.Equal(new[] { "Kick", "Kick" }, Sonidos(Correr("tap Kick", "tap C1R1")));
        Assert.Equal("Kick", Sprite("C1R1"));

        Assert.Empty(Sonidos(Correr("tap C1R1")));
        Assert.Equal("Vacio", Sprite("C1R1"));

        Correr("tap C2R1", "tap Kick", "tap C2R1");
        Assert.Equal("Vacio", Sprite("C2R1"));
    }

    [Fact]
    public void ReproducirYDetener()
    {
        Correr("tap Kick", "tap C1R1", "tap C3R2", "tap Clap", "tap C3R5");

        // At 0.02 s a frame, 60 frames are 1.2 s; column 3 gives Kick from row 2 before Clap from
        // row 5.
        Assert.Equal(new[] { "Kick", "Kick", "Clap" }, Sonidos(Correr("tap Play", "frames 60")));

        // Past the right marker the playhead comes back to column 1.
        Assert.Equal(new[] { "Kick" }, Sonidos(Correr("frames 50")));

        Assert.Empty(Sonidos(Correr("tap Stop", "frames 120")));
        Assert.Equal(0, X("Linea"));
    }

    [Fact]
    public void GuardarCancion()
    {
        Correr("tap Kick", "tap C1R1", "tap C18R5", "tap Play", "frames 20");
        Guardar("Uno");

        // Saving also sends the playhead back to x = 0.
        Assert.Equal(0, X("Linea"));
        Assert.Equal("Uno", PlayerPrefs.GetString("Canciones"));
        // Eighteen columns joined by "|", each its five rows joined by ",", with "_" for an empty
        // cell: column 1 holds Kick in row 1, column 18 Kick in row 5.
        Assert.Equal("Kick,_,_,_,_" + string.Concat(System.Linq.Enumerable.Repeat("|_,_,_,_,_", 16)) + "|_,_,_,_,Kick", PlayerPrefs.GetString("cancionUno"));

        // Cancelar closes the dialog and saves nothing; the next frame draws no GUI at all.
        Correr("tap Guardar", "type Dos", "press Cancelar", "frames 1");
        Assert.Equal("Uno", PlayerPrefs.GetString("Canciones"));
        Assert.Empty(Engine.Drawn);

        // A name holding the list's separator is refused.
        Correr("tap Guardar", "type Dos|Tres", "press Guardar");
        Assert.Equal("Uno", PlayerPrefs.GetString("Canciones"));
    }

    [Fact]
    public void ListarCanciones()
    {
        Guardar("Uno");
        Guardar("Dos");
        Correr("tap Canciones");

        Assert.Equal("Uno", Texto("Cancion1"));
        Assert.Equal("Dos", Texto("Cancion2"));
        Assert.Equal("Empty", Texto("Cancion3"));
    }

    [Fact]
    public void AbrirCancion()
    {
        Correr("tap Kick", "tap C4R2", "tap Clap", "tap C5R3");
        Guardar("Uno");
        // Nuevo clears the grid first, so the cells checked next come only from the saved song.
        Correr("tap Nuevo", "tap Canciones", "tap Cancion1");

        Assert.Equal("Kick", Sprite("C4R2"));
        Assert.Equal("Clap", Sprite("C5R3"));
        Assert.Equal("Vacio", Sprite("C4R3"));
        Assert.Equal(new[] { "Kick", "Clap" }, Sonidos(Correr("tap Play", "frames 40")));
    }

    [Fact]
    public void BorrarCancion()
    {
        Guardar("Uno");

        // A slot reading "Empty" deletes nothing.
        Correr("tap Canciones", "tap Borrar2");
        Assert.Equal("Uno", Texto("Cancion1"));

        Correr("tap Borrar1");

        Assert.Equal("Empty", Texto("Cancion1"));
        Assert.Equal(string.Empty, PlayerPrefs.GetString("Canciones"));
        Assert.Equal(string.Empty, PlayerPrefs.GetString("cancionUno"));
    }

    [Fact]
    public void NuevoYRegresar()
    {
        Correr("tap Kick", "tap C1R1", "tap Nuevo");
        Assert.Equal("Vacio", Sprite("C1R1"));

        Correr("tap Kick", "tap C1R1", "tap Canciones", "tap Regresar");
        // Going to the list and back rebuilds scene 0, so the unsaved Kick is lost.
        Assert.Equal("Vacio", Sprite("C1R1"));
    }

    [Fact]
    public void DeslizarPaleta()
    {
        // A drag begun off the palette leaves no direction behind for the next one.
        Correr("drag C1R1 200 1000 10", "drag Swipe 1000 200 10");

        Assert.True(X("Kick") < 1);
        // The items stay 2.5 apart, so Osc stays 8 * 2.5 = 20 right of Kick.
        Assert.Equal(X("Kick") + 20, X("Osc"), 3);
    }

    [Fact]
    public void AjustarCamara()
    {
        // Narrower than 16:9: bars above and below.
        Programa.Iniciar(1024, 768, null);
        Rect rect = GameObject.Find("Camera").GetComponent<Camera>().rect;
        // 1024 / 768 ≈ 1.333 against 16 / 9 ≈ 1.778 gives height 1.333 / 1.778 = 0.75 and y = (1 -
        // 0.75) / 2 = 0.125.
        Assert.Equal((0f, 0.125f, 1f, 0.75f), (rect.x, rect.y, rect.width, rect.height));

        // Wider than 16:9: bars left and right.
        Programa.Iniciar(2000, 1000, null);
        rect = GameObject.Find("Camera").GetComponent<Camera>().rect;
        // 2000 / 1000 = 2 gives width 1.778 / 2 ≈ 0.8889 and x = (1 - 0.8889) / 2 ≈ 0.0556.
        Assert.Equal(0.0556f, rect.x, 3);
        Assert.Equal(0.8889f, rect.width, 3);
        Assert.Equal((0f, 1f), (rect.y, rect.height));
    }

    [Fact]
    public void BucleDeRitmo()
    {
        // Added to the running scene, its Start runs at the next frame's start-up pass.
        hacerAudio ritmo = new GameObject("Ritmo").AddComponent<hacerAudio>();
        ritmo.t1 = new AudioClip { name = "t1" };
        ritmo.t2 = new AudioClip { name = "t2" };
        ritmo.t3 = new AudioClip { name = "t3" };
        ritmo.t4 = new AudioClip { name = "t4" };
        ritmo.t5 = new AudioClip { name = "t5" };

        // The first strike comes within frames 150 to 160, about 3.0 to 3.2 s, and the next within
        // frames 165 to 175.
        Assert.Empty(Sonidos(Correr("frames 149")));
        string[] golpe = { "t1", "t2", "t3", "t4", "t5" };
        Assert.Equal(golpe, Sonidos(Correr("frames 11")));
        Assert.Empty(Sonidos(Correr("frames 4")));
        Assert.Equal(golpe, Sonidos(Correr("frames 11")));
    }
}

/*
 * Checks the 9x9 texture jigsaw and the 4x4 sprite jigsaw: the deal, drops that snap to cells, the
 * solved check and the lock while the clock is stopped. X and Y read snap points from
 * GestorPrincipal's coordinate arrays as screen fractions, so each drag multiplies them by
 * Screen.width or Screen.height. Row r reads aCoordenadasY9x9 at r + 1, one index higher than the
 * row. A piece is addressed by a name such as Degas34, with the row digit first and then the
 * column digit.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PuzzleTests : Juego
{
    private static float X(int k) => (float)GestorPrincipal.aCoordenadasX9x9[k];

    private static float Y(int k) => (float)GestorPrincipal.aCoordenadasY9x9[k];

    private static Vector3 Posicion(string pieza) => Player.Find(pieza).transform.position;

    [Fact]
    public void DraggingEveryPieceToItsCellSolvesTheJigsaw()
    {
        Player.Open("seleccionPuzzle");
        Player.Press("puzzleDegas");
        Assert.Equal("gamePuzzleTexture", Player.sceneName);
        var piezas = Player.scene.FindAll(o => o.name == "pieza").ConvertAll(o => o.GetComponent<GUITexture>().texture.name);
        // Sorting ordinally lets the dealt texture names be compared with the row-major list built
        // below.
        piezas.Sort(string.CompareOrdinal);
        var esperadas = new List<string>();
        for (var n = 0; n < 81; n++)
            esperadas.Add("Degas" + n / 9 + n % 9);
        Assert.Equal(esperadas, piezas);
        // Every piece starts left of x 0.5, off the board, whose column bands begin near 0.515.
        Assert.All(esperadas, p => Assert.True(Posicion(p).x < 0.5f));
        Assert.Equal("09:59", Texto("reloj"));
        // contarOk shows up only once the jigsaw is solved.
        Assert.Null(Player.Find("contarOk"));

        Player.Click("Muestra");
        Assert.True(Script<GUITexture>("muestraDegas").enabled);
        Player.Click("Muestra");
        Assert.False(Script<GUITexture>("muestraDegas").enabled);

        for (var n = 0; n < 81; n++)
            Player.Drag("Degas" + n / 9 + n % 9, X(n % 9) * Screen.width, Y(n / 9 + 1) * Screen.height);
        Assert.NotNull(Player.Find("contarOk"));
        Assert.True(Script<RelojScriptPuzzle>("reloj").EstaParadoReloj());
        // After the last drop the success sound must play once, not once per piece.
        Assert.Single(Player.sounds, s => s.StartsWith("exito-total02"));

        Player.Click("Volver");
        Assert.Equal("seleccionPuzzle", Player.sceneName);
    }

    [Fact]
    public void BandsHoldEachCellsSnapPointAndNothingOffTheBoard()
    {
        // Built outside any scene, so the cell lookup is tested alone.
        var pieza = new PuzzleMoverPiezaTexture();
        for (var k = 0; k < 9; k++)
        {
            Assert.Equal(k, pieza.CoincideCoordenadaX(X(k)));
            Assert.Equal(k, pieza.CoincideCoordenadaY(Y(k + 1)));
        }
        // These are the band edges. 0.515 still counts as column 0 and 0.955 as column 8, but
        // 0.505 and 0.965 fall outside. Rows run from 0.02 to 0.76.
        Assert.Equal(0, pieza.CoincideCoordenadaX(0.515f));
        Assert.Equal(8, pieza.CoincideCoordenadaX(0.955f));
        Assert.Equal(0, pieza.CoincideCoordenadaY(0.02f));
        Assert.Equal(8, pieza.CoincideCoordenadaY(0.76f));
        foreach (var fuera in new[] { 0.435f, 0.505f, 0.965f })
            Assert.Equal(-1, pieza.CoincideCoordenadaX(fuera));
        foreach (var fuera in new[] { 0.01f, 0.77f })
            Assert.Equal(-1, pieza.CoincideCoordenadaY(fuera));
    }

    [Fact]
    public void ADropSnapsOnlyToAFreeCellAndLiftingAPieceFreesIt()
    {
        Abrir("gamePuzzleTexture", "Klimt");
        // The point 0.52, 0.08 lies in the column 0 and row 0 bands, so the first drop snaps to
        // X(0), Y(1).
        float x = 0.52f * Screen.width, y = 0.08f * Screen.height;
        Player.Drag("Klimt00", x, y);
        Assert.Equal((X(0), Y(1)), (Posicion("Klimt00").x, Posicion("Klimt00").y));
        Player.Drag("Klimt11", x, y);
        // Klimt00 holds that cell, so Klimt11 stays exactly where it was released.
        Assert.Equal(0.52f, Posicion("Klimt11").x, 3);
        Assert.Equal(0.08f, Posicion("Klimt11").y, 3);
        // Lifting the piece that lies unsnapped over a taken cell leaves that cell taken.
        Player.Drag("Klimt11", x, y);
        Assert.Equal(0.52f, Posicion("Klimt11").x, 3);
        Player.Drag("Klimt00", 0.3f * Screen.width, 0.3f * Screen.height);
        Player.Drag("Klimt11", x, y);
        // Moving Klimt00 away frees the cell, and the same drop now snaps Klimt11 into it.
        Assert.Equal((X(0), Y(1)), (Posicion("Klimt11").x, Posicion("Klimt11").y));

        Player.Drag("Klimt22", 0, Screen.height);
        // A drop at pixel (0, Screen.height) ends at 0.03, 0.8, held inside the piece's limits.
        Assert.Equal(0.03f, Posicion("Klimt22").x, 3);
        Assert.Equal(0.8f, Posicion("Klimt22").y, 3);
    }

    [Fact]
    public void OnlyEveryPieceInItsOwnCellSolvesIt()
    {
        Abrir("gamePuzzleTexture", "Mucha");
        for (var n = 0; n < 81; n++)
            PuzzleGameTexture.aBarajaResuelta[n / 9, n % 9] = "Mucha" + n / 9 + n % 9 + " (UnityEngine.Texture2D)";
        // Swapping two pieces keeps all 81 names present but puts two of them out of place, and
        // that must not count as solved.
        PuzzleGameTexture.aBarajaResuelta[0, 1] = "Mucha10 (UnityEngine.Texture2D)";
        PuzzleGameTexture.aBarajaResuelta[1, 0] = "Mucha01 (UnityEngine.Texture2D)";
        // The wait gives the scene frames to run its solved check.
        Player.Wait(0.1f);
        Assert.Null(Player.Find("contarOk"));
        PuzzleGameTexture.aBarajaResuelta[0, 1] = "Mucha01 (UnityEngine.Texture2D)";
        PuzzleGameTexture.aBarajaResuelta[1, 0] = "Mucha10 (UnityEngine.Texture2D)";
        Player.Wait(0.1f);
        Assert.NotNull(Player.Find("contarOk"));
    }

    [Fact]
    public void NoPieceIsPickedUpWhileTheClockIsStopped()
    {
        Abrir("gamePuzzleTexture", "Degas");
        Script<RelojScriptPuzzle>("reloj").PauseClock();
        Player.Frame();
        var antes = Posicion("Degas00");
        // With the clock paused and one frame run, a drag onto a valid cell leaves the piece
        // untouched.
        Player.Drag("Degas00", X(4) * Screen.width, Y(5) * Screen.height);
        Assert.Equal(antes, Posicion("Degas00"));
    }

    [Fact]
    public void SpritePuzzleDealsSixteenPiecesOnAGridAndDropsThemWhereReleased()
    {
        Player.Open("titulo");
        Player.Click("Jugar");
        var piezas = Player.scene.FindAll(o => o.name == "pieza");
        var sprites = piezas.ConvertAll(o => o.GetComponent<SpriteRenderer>().sprite.name);
        sprites.Sort(string.CompareOrdinal);
        var esperados = new List<string>();
        var casillas = new HashSet<(float, float)>();
        for (var n = 0; n < 16; n++)
        {
            esperados.Add("franzmarc" + n / 4 + n % 4);
            // The pieces must fill the 16 grid cells in any order. The cell at column c and row r
            // sits at (1.9c - 8, 1.9r - 2.8), so c 2, r 1 is at (-4.2, -0.9).
            casillas.Add((1.9f * (n % 4) - 8, 1.9f * (n / 4) - 2.8f));
        }
        Assert.Equal(esperados, sprites);
        Assert.True(casillas.SetEquals(piezas.ConvertAll(o => (o.transform.position.x, o.transform.position.y))));

        Player.Drag("franzmarc12", 320, 192);
        var donde = Player.Find("franzmarc12").transform.position;
        // A release at pixel (320, 192), a quarter of 1280x768, leaves the piece at that point in
        // world units with z 0, without snapping.
        Assert.Equal(-25f / 6, donde.x, 3);
        Assert.Equal(-2.5f, donde.y, 3);
        Assert.Equal(0f, donde.z, 3);

        Player.Click("Volver");
        Assert.Equal("seleccionJuego", Player.sceneName);
    }

    [Fact]
    public void ADraggedSpriteStaysWithinItsLimits()
    {
        Screen.SetResolution(1600, 768, false);
        Player.Open("game");
        var pieza = Script<PuzzleMoverPiezaSprite>("franzmarc00");
        Input.mousePosition = new Vector3(1600, 768, 0);
        // OnMouseDrag is called directly, with Input.mousePosition set beforehand, on a 1600-wide
        // screen.
        pieza.OnMouseDrag();
        Assert.Equal((8.5f, 3.8f), (pieza.transform.position.x, pieza.transform.position.y));
        Input.mousePosition = new Vector3(0, 0, 0);
        pieza.OnMouseDrag();
        // The far corners clamp the piece to 8.5, 3.8 at top right and -8.5, -3.5 at bottom left.
        Assert.Equal((-8.5f, -3.5f), (pieza.transform.position.x, pieza.transform.position.y));
    }
}

/*
 * Tests a 15 by 15 word-search scene through a simulated player that opens scenes, clicks controls
 * and records labels, drawn lines and played sounds. The helpers rebuild the grid from the letter
 * buttons, find a listed word by scanning every cell and direction, and click the word's first and
 * last letters. The tests check that a found word leaves the list and keeps its line, that every
 * word of each topic can be found, that all eight directions count, and that wrong pairs change
 * nothing until Reiniciar restores the list.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

public class SopaTests : Juego
{
    private static Control[,] Tablero()
    {
        // Letter buttons are the ones with the letter skin; exactly 225 are required, and they are
        // laid out row by row, so button 37 becomes row 2, column 7.
        var letras = Botones.FindAll(c => c.style == "botonLetraSkin");
        Assert.Equal(225, letras.Count);
        var tablero = new Control[15, 15];
        for (var k = 0; k < 225; k++)
            tablero[k / 15, k % 15] = letras[k];
        return tablero;
    }

    private static List<string> Lista() => Player.controls.FindAll(c => c.kind == "label").ConvertAll(c => c.text);

    private static List<string> Lineas() => Player.drawn.FindAll(d => d.StartsWith("line "));

    // Row and column of the word's first and last letters, read in a straight line in any of the eight directions.
    private static (int, int, int, int) Buscar(string palabra)
    {
        var tablero = Tablero();
        for (var f = 0; f < 15; f++)
            for (var c = 0; c < 15; c++)
                for (var df = -1; df <= 1; df++)
                    for (var dc = -1; dc <= 1; dc++)
                    {
                        var k = 0;
                        // From each start cell and step, k counts the letters that match while
                        // staying on the board; the zero step is skipped because it would reread
                        // one cell.
                        while ((df != 0 || dc != 0) && k < palabra.Length && f + k * df is >= 0 and < 15 && c + k * dc is >= 0 and < 15
                               && tablero[f + k * df, c + k * dc].text == palabra[k].ToString())
                            k++;
                        // With a full match, the last letter is k-1 steps from the start; for a
                        // 7-letter word going left from (4,9), that is (4,3).
                        if (k == palabra.Length)
                            return (f, c, f + (k - 1) * df, c + (k - 1) * dc);
                    }
        return (-1, -1, -1, -1);
    }

    /// <summary>
    /// Each press rebuilds the grid and clicks the button by its number.
    /// </summary>
    private static void Pulsar(int fila, int columna) => Player.Click(Tablero()[fila, columna].number);

    [Fact]
    public void FindingAWordCrossesItOutAndKeepsItsLine()
    {
        Player.Open("seleccionSopa");
        Player.Click("Frutas");
        Assert.Equal("gameSopa", Player.sceneName);
        Assert.Equal(new List<string> { "MANZANA", "PLÁTANO", "NARANJA", "FRESA", "PERA", "UVA", "MELÓN", "SANDÍA", "CEREZA", "LIMÓN" }, Lista());
        var (f1, c1, f2, c2) = Buscar("MANZANA");
        Pulsar(f1, c1);
        // One line is already drawn after pressing the first end.
        Assert.Single(Lineas());
        Pulsar(f2, c2);
        Assert.DoesNotContain("MANZANA", Lista());
        Assert.Contains("acierto at volume 0.5", Player.sounds);
        Assert.Single(Lineas());
        // A cell's centre is at x = column*36+101 and y = row*36+188, so cell (2,3) gives 209,260.
        Assert.StartsWith($"line {c1 * 36 + 101},{f1 * 36 + 188} to {c2 * 36 + 101},{f2 * 36 + 188} width 24", Lineas()[0]);
        Player.Click("Volver");
        Assert.Equal("seleccionSopa", Player.sceneName);
    }

    [Theory]
    [InlineData("Frutas")]
    [InlineData("Ciudades")]
    [InlineData("Animales")]
    public void EveryWordOfTheTopicIsOnTheBoardAndFoundByItsEnds(string tema)
    {
        Abrir("gameSopa", tema);
        foreach (var palabra in new List<string>(Lista()))
        {
            var (f1, c1, f2, c2) = Buscar(palabra);
            Assert.True(f1 >= 0, palabra + " is not on the board");
            Pulsar(f1, c1);
            Pulsar(f2, c2);
            Assert.DoesNotContain(palabra, Lista());
        }
        // All ten words found leave one line each.
        Assert.Equal(10, Lineas().Count);
        Assert.Contains("exito-total02 at volume 0.5", Player.sounds);
    }

    [Theory]
    [InlineData(0, 1)]
    [InlineData(0, -1)]
    [InlineData(1, 0)]
    [InlineData(-1, 0)]
    [InlineData(1, 1)]
    [InlineData(-1, -1)]
    [InlineData(1, -1)]
    [InlineData(-1, 1)]
    public void AWordIsFoundInEachDirection(int df, int dc)
    {
        Abrir("gameSopa", "Animales");
        // The private grid is overwritten so that JIRAFA runs from the centre in the given
        // direction; its last letter, five steps out, stays between rows and columns 2 and 12.
        var tablero = (Boton[,])typeof(SopaGame).GetField("aTablero", BindingFlags.NonPublic | BindingFlags.Instance)
            .GetValue(Script<SopaGame>("SopaGame"));
        for (var k = 0; k < 6; k++)
            tablero[7 + k * df, 7 + k * dc].letra = "JIRAFA"[k].ToString();
        Player.Frame();
        Pulsar(7, 7);
        Pulsar(7 + 5 * df, 7 + 5 * dc);
        Assert.DoesNotContain("JIRAFA", Lista());
    }

    [Fact]
    public void AWrongPairFindsNothingAndReiniciarRestoresTheList()
    {
        Abrir("gameSopa", "Ciudades");
        var palabras = Lista();
        // Two pairs that spell no listed word: adjacent cells, then cells not in a straight line.
        Pulsar(0, 0);
        Pulsar(0, 1);
        Pulsar(3, 0);
        Pulsar(5, 7);
        Assert.Equal(palabras, Lista());
        Assert.Empty(Lineas());
        Assert.DoesNotContain(Player.sounds, s => s.StartsWith("acierto"));

        var (f1, c1, f2, c2) = Buscar("SEVILLA");
        Pulsar(f1, c1);
        Pulsar(f2, c2);
        Assert.Single(Lineas());
        Player.Click("Reiniciar");
        Assert.Equal(palabras, Lista());
        Assert.Empty(Lineas());
    }
}

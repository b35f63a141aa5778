/*
 * Exercises the 5x5 sliding puzzle: the deal from the chosen painting, tile slides, the solved
 * check and the clock. Jugar opens gameRompecabezas with a painting already chosen and returns its
 * RompecabezasGame. Tests read and overwrite that object's aBarajaRepartida grid of Card objects.
 * The gap is the card named for row 4, column 4.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class RompecabezasTests : Juego
{
    private static RompecabezasGame Jugar(string cuadro)
    {
        Abrir("gameRompecabezas", cuadro);
        return Script<RompecabezasGame>("RompecabezasGame");
    }

    /// <summary>
    /// Any button whose text is longer than two characters and ends in a digit, such as Rousseau23,
    /// counts as a tile.
    /// </summary>
    private static List<string> Fichas() => Botones.FindAll(c => c.text.Length > 2 && char.IsDigit(c.text[c.text.Length - 1])).ConvertAll(c => c.text);

    [Fact]
    public void ChosenPaintingIsDealtAndATileBesideTheGapSlides()
    {
        Player.Open("seleccionRompecabezas");
        Player.Click("botonDerechoSkin");
        Player.Click("botonDerechoSkin");
        // Two right presses centre the third painting, Rousseau.
        Player.Click("Seleccionar");
        Assert.Equal("gameRompecabezas", Player.sceneName);
        var fichas = Fichas();
        fichas.Sort(string.CompareOrdinal);
        var esperadas = new List<string>();
        // Row n / 5 and column n % 5 give the 25 names Rousseau00 to Rousseau44.
        for (var n = 0; n < 25; n++)
            esperadas.Add("Rousseau" + n / 5 + n % 5);
        Assert.Equal(esperadas, fichas);
        Assert.Equal("muestraRousseau", Script<GUITexture>("muestraCuadro").texture.name);
        Assert.Equal("Número de movimientos: 0", Texto("nMovimientos"));
        Assert.Equal("19:59", Texto("reloj"));

        var juego = Script<RompecabezasGame>("RompecabezasGame");
        var hueco = 0;
        while (juego.aBarajaRepartida[hueco / 5, hueco % 5].img != "Rousseau44")
            hueco++;
        // Row (fila + 2) % 5 is always two rows from the gap, never beside it. vecina is the row
        // above the gap, or row 1 when the gap is on row 0. For a gap at row 0, the far tile is on
        // row 2 and the neighbour on row 1.
        int fila = hueco / 5, columna = hueco % 5, vecina = fila == 0 ? 1 : fila - 1;
        Player.Click(juego.aBarajaRepartida[(fila + 2) % 5, columna].img);
        Assert.Equal("Número de movimientos: 0", Texto("nMovimientos"));
        Player.Click(juego.aBarajaRepartida[vecina, columna].img);
        Assert.Equal("Número de movimientos: 1", Texto("nMovimientos"));
        // Only the neighbour's click counts a move, and the gap then takes its cell.
        Assert.Equal("Rousseau44", juego.aBarajaRepartida[vecina, columna].img);

        Player.Click("Volver");
        Assert.Equal("seleccionRompecabezas", Player.sceneName);
    }

    [Fact]
    public void EveryDealCanBeSolved()
    {
        // Twenty fresh deals are checked.
        for (var reparto = 0; reparto < 20; reparto++)
        {
            var fichas = new List<string>();
            foreach (var carta in Jugar("Klimt").aBarajaRepartida)
                if (carta.img != "Klimt44")
                    fichas.Add(carta.img);
            var inversiones = 0;
            for (var a = 0; a < fichas.Count; a++)
                for (var b = a + 1; b < fichas.Count; b++)
                    if (string.CompareOrdinal(fichas[a], fichas[b]) > 0)
                        inversiones++;
            // The 24 tiles are counted in row-major order without the gap. On a board five wide a
            // deal can be solved exactly when this inversion count is even, wherever the gap lies.
            // Ordinal order matches home order because row and column are single digits.
            Assert.Equal(0, inversiones % 2);
            Assert.Equal("Número de movimientos: 0", Texto("nMovimientos"));
        }
    }

    [Fact]
    public void BoardIsSolvedExactlyWhenEveryTileIsHome()
    {
        var juego = Jugar("Malevich");
        // A deal one slide from solved: the gap and Malevich43 trade cells, and neither is dealt home.
        for (var n = 0; n < 25; n++)
        {
            var carta = new Card(n == 23 ? "Malevich44" : n == 24 ? "Malevich43" : "Malevich" + n / 5 + n % 5);
            carta.setPosiPosj(n / 5, n % 5);
            // Only the 23 tiles at n < 23 are flagged as placed.
            carta.setEstaColocada(n < 23);
            juego.aBarajaRepartida[n / 5, n % 5] = carta;
        }
        var reloj = Script<RelojScript>("reloj");
        // One frame runs on the rewritten board before the clicks.
        Player.Frame();

        Player.Click("Malevich00");
        // Malevich00 is not beside the gap, so the board stays unsolved and the clock keeps
        // running.
        Assert.False(reloj.EstaParadoReloj());
        Player.Click("Malevich43");
        // Sliding Malevich43 into its home cell solves the board and stops the clock.
        Assert.True(reloj.EstaParadoReloj());
        Assert.Single(Player.sounds, s => s.StartsWith("exito-total02"));
        Assert.All(Fichas(), f => Assert.False(Boton(f).enabled));
    }

    [Fact]
    public void ClockShrinksItsBarAndAtZeroLocksTheBoard()
    {
        Jugar("Gauguin");
        // Setting startTime to 4 makes a four-second countdown, which reads 00:02 after 1.5
        // seconds.
        Script<RelojScript>("reloj").startTime = 4;
        Player.Wait(1.5f);
        Assert.Equal("00:02", Texto("reloj"));
        // The bar is drawn smaller as time runs down.
        Assert.Contains(Player.drawn, d => d.StartsWith("texture barraReloj at 743,260 size 18"));
        Player.Wait(3);
        Assert.Equal("00:00", Texto("reloj"));
        Assert.True(Script<RelojScript>("reloj").EstaParadoReloj());
        // At zero the clock stops and every tile is disabled.
        Assert.All(Fichas(), f => Assert.False(Boton(f).enabled));
    }
}

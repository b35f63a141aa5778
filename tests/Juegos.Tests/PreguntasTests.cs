/*
 * Plays question rounds in gamePreguntas. The question is read from the screen's textarea and the
 * answers from toggles that carry text. Respuestas looks the question up in the topic's bank in
 * GestorPrincipal, so a test can click the right or a wrong answer in whatever order the screen
 * shows them. The checks cover the hit and miss counters, the sound, the toggle styles and a full
 * five-question round.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using Array = UnityScript.Lang.Array;

public class PreguntasTests : Juego
{
    /// <summary>
    /// The first textarea control is taken as the question.
    /// </summary>
    private static string Pregunta() => Player.controls.Find(c => c.kind == "textarea").text;

    /// <summary>
    /// Toggles with empty text, which Boton finds by style, are left out.
    /// </summary>
    private static List<Control> Opciones() => Player.controls.FindAll(c => c.kind == "toggle" && c.text != "");

    // The answers to the question on screen, from the topic's bank: the right one first.
    private static List<string> Respuestas(Array preguntas, Array respuestas)
    {
        var i = 0;
        while ((string)preguntas[i] != Pregunta())
            i++;
        // Each question owns four answer slots: question 2 uses indexes 8, 9, 10 and 11.
        return new List<string> { (string)respuestas[4 * i], (string)respuestas[4 * i + 1], (string)respuestas[4 * i + 2], (string)respuestas[4 * i + 3] };
    }

    [Fact]
    public void RightAnswerScoresAndAnotherQuestionFollows()
    {
        Player.Open("seleccionAdivina");
        Player.Click("Capitales");
        Assert.Equal("gamePreguntas", Player.sceneName);
        var respuestas = Respuestas(GestorPrincipal.aPreguntasCapitales, GestorPrincipal.aRespuestasCapitales);
        var mostradas = Opciones().ConvertAll(c => c.text);
        Assert.Equal(4, mostradas.Count);
        Assert.All(respuestas, r => Assert.Contains(r, mostradas));

        // The menu click is cleared so that only the answer's sound is checked.
        Player.sounds.Clear();
        Player.Click(respuestas[0]);
        Assert.Equal(("1", "0"), (Texto("txtNAciertos"), Texto("txtNFallos")));
        Assert.Equal(new[] { "acierto at volume 0.5" }, Player.sounds);
        Assert.True(Boton(respuestas[0]).on);
        Assert.Equal("botonToggleSkinOk", Boton(respuestas[0]).style);
        // A right answer restyles its toggle as Ok and disables every option, so the question
        // can't be answered twice.
        Assert.All(Opciones(), c => Assert.False(c.enabled));

        var pregunta = Pregunta();
        Player.Click("Otra pregunta");
        Assert.NotEqual(pregunta, Pregunta());
        // The next question enables every option again and clears their on state.
        Assert.All(Opciones(), c => Assert.True(c.enabled && !c.on));

        Player.Click("Volver");
        Assert.Equal("seleccionAdivina", Player.sceneName);
    }

    [Fact]
    public void WrongAnswerCountsOnceAndShowsTheRightOne()
    {
        Abrir("gamePreguntas", "Gastronomia");
        var respuestas = Respuestas(GestorPrincipal.aPreguntasGastronomia, GestorPrincipal.aRespuestasGastronomia);
        // respuestas[3] is wrong. Even after a two-second wait the counters still show one miss.
        Player.Click(respuestas[3]);
        Player.Wait(2);
        Assert.Equal(("0", "1"), (Texto("txtNAciertos"), Texto("txtNFallos")));
        Assert.Equal(new[] { "error at volume 0.5" }, Player.sounds);
        Assert.True(Boton(respuestas[3]).on);
        Assert.Equal("botonToggleSkinError", Boton(respuestas[3]).style);
        // The right answer is also switched on in the Ok style, so the player sees which one was
        // correct.
        Assert.True(Boton(respuestas[0]).on);
        Assert.Equal("botonToggleSkinOk", Boton(respuestas[0]).style);
    }

    [Fact]
    public void RoundAsksFiveDifferentQuestionsThenEnds()
    {
        Abrir("gamePreguntas", "Capitales");
        var preguntas = new HashSet<string>();
        for (var i = 0; i < 5; i++)
        {
            Assert.True(preguntas.Add(Pregunta()));
            Player.Click(Opciones()[0].number);
            if (i < 4)
                Player.Click("Otra pregunta");
        }
        // After the fifth answer the Otra pregunta button is gone, and hits plus misses add up to
        // 5.
        Assert.Null(Boton("Otra pregunta"));
        Assert.Equal(5, int.Parse(Texto("txtNAciertos")) + int.Parse(Texto("txtNFallos")));
    }
}

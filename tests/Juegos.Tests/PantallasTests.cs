/*
 * Drives the title, menu, choice and instructions screens through Player: it opens a scene, clicks
 * controls by label or by style, then checks the scene that follows, the sounds played and the
 * values left in GestorPrincipal. These statics carry from screen to screen, so each test relies
 * on the base constructor resetting them and the 1280x768 screen. Carousel tests wait after a
 * press so the slide can finish before positions are read. The quick-press test instead queues one
 * click per frame.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PantallasTests : Juego
{
    /// <summary>
    /// Gives the names of scene objects whose Canvas is enabled. With the null-conditional, an
    /// object without a Canvas compares as not true and drops out.
    /// </summary>
    private static List<string> Canvases() => Player.scene.FindAll(o => o.GetComponent<Canvas>()?.enabled == true).ConvertAll(o => o.name);

    [Fact]
    public void TitleGoesFullScreenAndJugarOpensTheGame()
    {
        Player.Open("titulo");
        Assert.True(Screen.fullScreen);
        // The title screen is expected to switch to full screen and keep the 1280x768 size that
        // the base constructor set.
        Assert.Equal((1280, 768), (Screen.width, Screen.height));
        Player.Click("Jugar");
        Assert.Equal("game", Player.sceneName);
    }

    [Theory]
    [InlineData("Rompecabezas", "seleccionRompecabezas")]
    [InlineData("Adivina", "seleccionAdivina")]
    [InlineData("Sopa de Letras", "seleccionSopa")]
    public void MenuButtonsClickThenOpenTheirChoice(string boton, string escena)
    {
        Player.Open("seleccionJuego");
        Player.Click(boton);
        // Each menu button plays exactly one click, at the 0.5 volume left by the base
        // constructor.
        Assert.Equal(new[] { "boton02 at volume 0.5" }, Player.sounds);
        Assert.Equal(escena, Player.sceneName);
    }

    [Fact]
    public void SoundToggleMutesClicksAndCarriesToTheNextScreen()
    {
        Player.Open("seleccionJuego");
        Player.Click("botonToggleSkinVolumen");
        // The toggle writes 0 to the shared static volume, so the next screen's click plays at
        // volume 0.
        Assert.Equal(0f, GestorPrincipal.volumen);
        Player.Click("Adivina");
        Assert.Equal(new[] { "boton02 at volume 0" }, Player.sounds);
        // On the next screen the toggle shows on, read back from that shared volume; pressing it
        // again restores 0.5.
        Assert.True(Boton("botonToggleSkinVolumen").on);
        Player.Click("botonToggleSkinVolumen");
        Assert.Equal(0.5f, GestorPrincipal.volumen);
        Assert.False(Boton("botonToggleSkinVolumen").on);
    }

    [Fact]
    public void PaintingChoiceSlidesNamesTheAuthorAndSelectsTheCentredPainting()
    {
        Player.Open("seleccionRompecabezas");
        Assert.Equal("Kazimir Malévich", Texto("txtNombre"));
        Player.Click("botonDerechoSkin");
        Player.Wait(1);
        Assert.Equal("Diego Velázquez", Texto("txtNombre"));
        // After one right press and a one-second wait, the second painting is centred at x 0.5 and
        // the first has slid to -1.5.
        Assert.Equal(0.5f, Player.Find("rompecabezasVelazquez").transform.position.x, 3);
        Assert.Equal(-1.5f, Player.Find("rompecabezasMalevich").transform.position.x, 3);
        Player.Click("Seleccionar");
        Assert.Equal("gameRompecabezas", Player.sceneName);
        // The stored name has no accent, unlike the author shown in txtNombre.
        Assert.Equal("Velazquez", GestorPrincipal.nombreEscena);
    }

    [Theory]
    [InlineData("seleccionRompecabezas", 4)]
    [InlineData("seleccionPuzzle", 3)]
    public void CarouselArrowsAreDisabledAtTheEnds(string escena, int cuadros)
    {
        Player.Open(escena);
        Assert.False(Boton("botonIzquierdoSkin").enabled);
        // With cuadros paintings, cuadros - 1 right presses reach the last one. For example, 4
        // paintings take 3 presses and leave the index at 3.
        for (var i = 1; i < cuadros; i++)
            Player.Click("botonDerechoSkin");
        Assert.False(Boton("botonDerechoSkin").enabled);
        Assert.True(Boton("botonIzquierdoSkin").enabled);
        // seleccionPuzzle keeps its index in cuadroActualPuzzle, and the other carousel keeps it
        // in cuadroActual.
        Assert.Equal(cuadros - 1, escena == "seleccionPuzzle" ? GestorPrincipal.cuadroActualPuzzle : GestorPrincipal.cuadroActual);
    }

    [Theory]
    [InlineData("seleccionRompecabezas", "rompecabezasMalevich", "rompecabezasRousseau")]
    [InlineData("seleccionPuzzle", "puzzleDegas", "puzzleKlimt")]
    public void TwoQuickArrowPressesParkThePaintingTheyPass(string escena, string primero, string tercero)
    {
        Player.Open(escena);
        for (var i = 0; i < 2; i++)
        {
            // Setting pendingClick and running a single frame presses without waiting, so the
            // second press lands while the first slide is still moving.
            Player.pendingClick = Boton("botonDerechoSkin").number;
            Player.Frame();
        }
        Player.Wait(3);
        // Once the slides settle, the first painting rests at -1.5 and the third, two presses
        // along, is centred at 0.5.
        Assert.Equal(-1.5f, Player.Find(primero).transform.position.x, 3);
        Assert.Equal(0.5f, Player.Find(tercero).transform.position.x, 3);
    }

    [Theory]
    [InlineData("seleccionRompecabezas", 0)]
    [InlineData("seleccionSopa", 2)]
    public void InfoButtonOpensTheInstructionsOfItsGame(string escena, int juego)
    {
        // Starting from 1 shows that the info button overwrites the value with its own game number
        // in both cases.
        GestorPrincipal.instrucciones = 1;
        Player.Open(escena);
        Player.Click("botonInformacionSkin");
        Assert.Equal("instrucciones", Player.sceneName);
        Assert.Equal(juego, GestorPrincipal.instrucciones);
    }

    [Theory]
    [InlineData(0, "instruccionesRompecabezas", "seleccionRompecabezas")]
    [InlineData(1, "instruccionesAdivina", "seleccionAdivina")]
    [InlineData(2, "instruccionesSopa", "seleccionSopa")]
    public void InstructionsShowTheAskingGameAndReturnToItsChoice(int juego, string canvas, string vuelta)
    {
        GestorPrincipal.instrucciones = juego;
        Player.Open("instrucciones");
        Player.Wait(0.1f);
        // After a short wait only the canvas for the game number in instrucciones is enabled.
        // Volver then leads back to that game's choice screen.
        Assert.Equal(new[] { canvas }, Canvases());
        Player.Click("Volver");
        Assert.Equal(vuelta, Player.sceneName);
    }

    [Theory]
    [InlineData("seleccionAdivina", "Capitales", "gamePreguntas", "Capitales")]
    [InlineData("seleccionAdivina", "Gastronomía", "gamePreguntas", "Gastronomia")]
    [InlineData("seleccionSopa", "Frutas", "gameSopa", "Frutas")]
    [InlineData("seleccionSopa", "Ciudades", "gameSopa", "Ciudades")]
    [InlineData("seleccionSopa", "Animales", "gameSopa", "Animales")]
    public void TopicButtonsOpenTheirGame(string escena, string boton, string juego, string tema)
    {
        Player.Open(escena);
        Player.Click(boton);
        Assert.Equal(juego, Player.sceneName);
        Assert.Equal(tema, GestorPrincipal.nombreEscena);
    }

    [Theory]
    [InlineData("seleccionRompecabezas")]
    [InlineData("seleccionAdivina")]
    [InlineData("seleccionSopa")]
    [InlineData("seleccionPuzzle")]
    public void ChoiceScreensGoBackToTheMenu(string escena)
    {
        Player.Open(escena);
        Player.Click("Volver");
        Assert.Equal("seleccionJuego", Player.sceneName);
    }

    [Fact]
    public void PressingTheCentredPaintingOpensItsJigsaw()
    {
        Player.Open("seleccionPuzzle");
        Player.Click("botonDerechoSkin");
        Player.Wait(1);
        // The second painting is centred after one press and a wait. Pressing it plays a sound
        // named after the object and stores only the painter part of its name.
        Player.Press("puzzleMucha");
        Assert.Contains("puzzleMucha at volume 0.5", Player.sounds);
        Assert.Equal("gamePuzzleTexture", Player.sceneName);
        Assert.Equal("Mucha", GestorPrincipal.nombreEscena);
    }
}

using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The scripts share static state (GestorPrincipal, the loaded scene): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from the game's first state, with the scenes that Escenas builds.</summary>
public abstract class Juego
{
    protected Juego()
    {
        Escenas.Registrar();
        Screen.SetResolution(1280, 768, false);
        GestorPrincipal.volumen = 0.5f;
        GestorPrincipal.click = false;
        GestorPrincipal.nombreEscena = null;
        GestorPrincipal.instrucciones = 0;
        GestorPrincipal.cuadroActual = 0;
        GestorPrincipal.cuadroActualPuzzle = 0;
    }

    /// <summary>Opens a game scene as its choice screen leaves it, with the topic or painting chosen.</summary>
    protected static void Abrir(string escena, string eleccion)
    {
        GestorPrincipal.nombreEscena = eleccion;
        Player.Open(escena);
    }

    protected static T Script<T>(string objeto) where T : Component => Player.Find(objeto).GetComponent<T>();

    protected static string Texto(string objeto) => Script<GUIText>(objeto).text;

    protected static List<Control> Botones => Player.controls.FindAll(c => c.number >= 0);

    protected static Control Boton(string texto) => Botones.Find(c => c.text == texto || c.text == "" && c.style == texto);
}

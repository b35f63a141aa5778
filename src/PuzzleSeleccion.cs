/*
 * A three-painting carousel. Start restores the chosen index from
 * GestorPrincipal.cuadroActualPuzzle and lines the paintings up left, centre and right. OnGUI
 * handles the volume toggle, the arrow buttons that shift the index and start a two-second slide,
 * and the back button. Each OnGUI pass also writes the chosen index, and a scene name cut from the
 * centred object, back into GestorPrincipal, which is how the next scene learns what was picked.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class PuzzleSeleccion : MonoBehaviour
{
    public GUIStyle botonDerechoSkin;
    public GUIStyle botonIzquierdoSkin;
    public GUIStyle botonVolverSkin;
    public GUIStyle botonToggleSkinVolumen;
    /// <summary>
    /// Index of the centred painting, kept within 0 to numeroRompecabezas - 1 by the disabled arrow
    /// buttons.
    /// </summary>
    private int actual;
    private int numeroRompecabezas;
    private Vector3 posDerecha;
    private Vector3 posCentro;
    private Vector3 posIzquierda;
    private bool haciaIzquierda;
    private GameObject[] aNombresPuzzles;
    private float tiempoDuracionLerp;
    private float tiempoComienzoLerp;
    private bool activoLerp;
    public GameObject puzzleDegasGO;
    public GameObject puzzleMuchaGO;
    public GameObject puzzleKlimtGO;
    public AudioSource audioSource;

    public PuzzleSeleccion()
    {
        // Must equal the three objects placed in aNombresPuzzles by Start.
        numeroRompecabezas = 3;
        posDerecha = new Vector3(1.5f, 0.393f, 1f);
        posCentro = new Vector3(0.5f, 0.393f, 1f);
        posIzquierda = new Vector3(-1.5f, 0.393f, 1f);
        tiempoDuracionLerp = 2f;
    }
    public virtual void Start()
    {
        // click is the muted state: it is true when the stored volume is 0.
        GestorPrincipal.click = (GestorPrincipal.volumen == 0);
        actual = GestorPrincipal.cuadroActualPuzzle;
        // This order fixes each painting's index, so cuadroActualPuzzle 0 means puzzleDegasGO.
        aNombresPuzzles = (GameObject[])(new UnityScript.Lang.Array(new object[]
        {
            puzzleDegasGO,
            puzzleMuchaGO,
            puzzleKlimtGO
        })
            .ToBuiltin(typeof(GameObject)));
        var indice = 0;
        // With actual 1, index 0 goes to x -1.5, indexes 1 and 2 go to 1.5, and then index 1 moves
        // to 0.5.
        for (indice = 0; indice < actual; indice++)
        {
            var posXIzquierda = (-1.5f);
            var posicion = aNombresPuzzles[indice].transform.position;
            posicion.x = posXIzquierda;
            aNombresPuzzles[indice].transform.position = posicion;
        }

        var siguiente = 0;
        for (siguiente = actual;
            siguiente < aNombresPuzzles.Length;
            siguiente++)
        {
            var posXDerecha = 1.5f;
            var posicion = aNombresPuzzles[siguiente].transform.position;
            posicion.x = posXDerecha;
            aNombresPuzzles[siguiente].transform.position = posicion;
        }

        var posXCentro = 0.5f;
        var posicionCentro = aNombresPuzzles[actual].transform.position;
        posicionCentro.x = posXCentro;
        aNombresPuzzles[actual].transform.position = posicionCentro;
    }
    public virtual void OnGUI()
    {
        // The toggle is drawn with the current state and its result is stored, so a click flips
        // click. The volume is then forced every frame: 0.5 unmuted and 0 muted.
        if (!GestorPrincipal.click)
        {
            GestorPrincipal.click = GUI.Toggle(new Rect(900f, 30f, 64f, 64f), false, string.Empty,
                botonToggleSkinVolumen);
            GestorPrincipal.volumen = 0.5f;
        }
        else
        {
            GestorPrincipal.click = GUI.Toggle(new Rect(900f, 30f, 64f, 64f), true, string.Empty,
                botonToggleSkinVolumen);
            GestorPrincipal.volumen = 0f;
        }

        audioSource.volume = GestorPrincipal.volumen;
        // Disabling the right arrow on the last painting and the left arrow on the first keeps
        // actual + 1 and actual - 1 inside the array.
        GUI.enabled = (actual != numeroRompecabezas - 1);
        if (GUI.Button(new Rect(970f, 450f, 64f, 64f), string.Empty, botonDerechoSkin))
        {
            GestorPrincipal.sonido = ((AudioClip)Resources.Load("Sounds/boton02"));
            audioSource.PlayOneShot(GestorPrincipal.sonido);
            // A slide the same way still running parks its outgoing painting, which the new slide
            // no longer moves.
            if (activoLerp && haciaIzquierda)
                aNombresPuzzles[actual - 1].transform.position = posIzquierda;
            haciaIzquierda = true;
            actual++;
            activoLerp = true;
            tiempoComienzoLerp = Time.time;
        }

        GUI.enabled = true;
        GUI.enabled = (actual != 0);
        if (GUI.Button(new Rect(250f, 450f, 64f, 64f), string.Empty, botonIzquierdoSkin))
        {
            GestorPrincipal.sonido = ((AudioClip)Resources.Load("Sounds/boton02"));
            audioSource.PlayOneShot(GestorPrincipal.sonido);
            // Same parking as for the right arrow, applied to a rightward slide that this press
            // interrupts.
            if (activoLerp && !haciaIzquierda)
                aNombresPuzzles[actual + 1].transform.position = posDerecha;
            haciaIzquierda = false;
            actual--;
            activoLerp = true;
            tiempoComienzoLerp = Time.time;
        }

        GUI.enabled = true;
        var tiempoTranscurrido = 0f;
        var fraccion = 0f;
        if (activoLerp)
        {
            // Each frame lerps from the current position, not the start, so the slide eases out.
            // At one second t is 0.5 and each frame closes half the remaining gap. Vector3.Lerp
            // clamps t at 1, so at two seconds both paintings sit exactly on their targets.
            tiempoTranscurrido = (Time.time - tiempoComienzoLerp);
            fraccion = (tiempoTranscurrido / tiempoDuracionLerp);
            if (haciaIzquierda)
            {
                if (actual < numeroRompecabezas)
                {
                    aNombresPuzzles[actual].transform.position = Vector3.Lerp(
                        aNombresPuzzles[actual].transform.position, posCentro, fraccion);
                    aNombresPuzzles[actual - 1].transform.position = Vector3.Lerp(
                        aNombresPuzzles[actual - 1].transform.position, posIzquierda, fraccion);
                }
            }
            else if (actual >= 0)
            {
                aNombresPuzzles[actual + 1].transform.position = Vector3.Lerp(
                    aNombresPuzzles[actual + 1].transform.position, posDerecha, fraccion);
                aNombresPuzzles[actual].transform.position = Vector3.Lerp(
                    aNombresPuzzles[actual].transform.position, posCentro, fraccion);
            }

            if (!((fraccion < 1)))
                activoLerp = false;
        }

        var longitud = 0;
        string nombreEscena = null;
        // Object.ToString gives the name followed by " (UnityEngine.GameObject)", 25 characters.
        // Taking from index 6 with length total - 31 drops that suffix and the first six
        // characters of the name, so "abcdefXYZ" yields "XYZ".
        longitud = (((UnityEngine.Object)aNombresPuzzles[actual]).ToString().Length - 31);
        nombreEscena = ((UnityEngine.Object)aNombresPuzzles[actual]).ToString().Substring(6, longitud);
        GestorPrincipal.cuadroActualPuzzle = actual;
        GestorPrincipal.nombreEscena = nombreEscena;
        if (GUI.Button(new Rect(Screen.width - 302f, 30f, 256f, 64f), "Volver", botonVolverSkin))
            StartCoroutine(CargarLevel("seleccionJuego"));
    }
    public virtual IEnumerator CargarLevel(string nameLevel)
    {
        // The click sound gets tiempoYield seconds to play before the scene switches. Only the
        // "seleccionJuego" name loads anything.
        GestorPrincipal.sonido = ((AudioClip)Resources.Load("Sounds/boton02"));
        audioSource.PlayOneShot(GestorPrincipal.sonido);
        yield return new WaitForSeconds(GestorPrincipal.tiempoYield);
        if (nameLevel == "seleccionJuego")
            Application.LoadLevel("seleccionJuego");
    }
}

/*
 * A 5x5 sliding-tile puzzle. Start builds the cards in solved order, each named scene name plus
 * row digit plus column digit, and RepartirBaraja shuffles them into aBarajaRepartida. The card
 * whose name ends in the last row and column acts as the gap. OnGUI draws each card as a button,
 * and a click on a card next to the gap swaps the two through Intercambiar, which counts the move
 * and refreshes placed flags. ComprobarOrden then decides whether every card is home, and solving
 * pauses the RelojScript clock.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class RompecabezasGame : MonoBehaviour
{
    public GUISkin mySkin;
    public GUIStyle botonToggleSkinVolumen;
    /// <summary>
    /// Names carry one digit per row and per column and are read back by their last two characters,
    /// so rows and cols above 10 would break the placed checks.
    /// </summary>
    public int cols;
    public int rows;
    public int totalCards;
    public int cardW;
    public int cardH;
    public string nombre;
    /// <summary>
    /// Cards in solved order, consumed by RepartirBaraja.
    /// </summary>
    public UnityScript.Lang.Array aBarajaOrdenada;
    public Card[,] aBarajaRepartida;
    public int contarMovimientos;
    public GUIText nMovimientos;
    public GUIStyle botonVolverSkin;
    public GameObject miReloj;
    public Texture2D texturaCuadro;
    public GUITexture muestraCuadro;
    private bool resuelto;
    public AudioSource audioSource;

    public RompecabezasGame()
    {
        cols = 5;
        rows = 5;
        totalCards = cols * rows;
        cardW = 100;
        cardH = 100;
    }
    public virtual void Start()
    {
        contarMovimientos = 0;
        aBarajaRepartida = ((Card[,])System.Array.CreateInstance(typeof(Card), new[]
        {
            rows,
            cols
        }));
        nombre = GestorPrincipal.nombreEscena;
        // The preview picture is the resource "muestra" plus the scene name that PuzzleSeleccion
        // stored.
        texturaCuadro =
            ((Texture2D)Resources.Load("muestra" + GestorPrincipal.nombreEscena));
        muestraCuadro.texture = texturaCuadro;
        resuelto = false;
        GestorPrincipal.click = (GestorPrincipal.volumen == 0);
        Card carta = null;
        aBarajaOrdenada = new UnityScript.Lang.Array();
        var indice = 0;
        var fila = 0;
        for (fila = 0; fila < rows; fila++)
        {
            var columna = 0;
            for (columna = 0; columna < cols; columna++)
            {
                // With nombre "X", row 2 and column 3, the card is "X23", which is also its
                // texture resource name.
                carta = new Card(nombre + fila.ToString() + columna.ToString());
                aBarajaOrdenada[indice] = carta;
                indice++;
            }
        }

        RepartirBaraja();
    }
    public virtual void OnGUI()
    {
        GUI.skin = mySkin;
        if (GUI.Button(new Rect(Screen.width - 302f, 30f, 256f, 64f), "Volver", botonVolverSkin))
            StartCoroutine(CargarLevel("seleccionRompecabezas"));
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
        nMovimientos.text = "Número de movimientos: " + contarMovimientos.ToString();
        GUILayout.BeginArea(new Rect(228f, 59f, Screen.width, Screen.height));
        // GUI.enabled set here holds for every button PintarTablero draws, until it is reset after
        // that call.
        if (((RelojScript)miReloj.GetComponent(typeof(RelojScript))).EstaParadoReloj())
            GUI.enabled = false;
        PintarTablero();
        GUI.enabled = true;
        GUILayout.EndArea();
    }
    public virtual void RepartirBaraja()
    {
        Card carta = null;
        var restantes = totalCards;
        for (var fila = 0; fila < rows; fila++)
        {
            for (var columna = 0; columna < cols; columna++)
            {
                // Drawing without replacement from the shrinking ordered list gives an unbiased
                // shuffle, and it leaves aBarajaOrdenada empty.
                var azar = UnityEngine.Random.Range(0, restantes);
                carta = (Card)aBarajaOrdenada[azar];
                carta.setPosiPosj(fila, columna);
                // A card whose two-digit suffix matches the cell it lands in starts placed: "X23"
                // dealt to row 2, column 3 does.
                var sufijo = carta.img.Substring(carta.img.Length - 2, 2);
                if (fila.ToString() + columna.ToString() == sufijo)
                    carta.setEstaColocada(true);
                aBarajaRepartida[fila, columna] = carta;
                aBarajaOrdenada.RemoveAt(azar);
                restantes--;
            }
        }

        // A 5x5 deal can be solved only when its 24 tiles, read row by row, stand in an even number
        // of inversions; an odd deal swaps two tiles of a row without the gap, which is no move.
        var hueco = nombre + (rows - 1) + (cols - 1);
        var inversiones = 0;
        for (var a = 0; a < totalCards; a++)
            for (var b = a + 1; b < totalCards; b++)
                if (aBarajaRepartida[a / cols, a % cols].img != hueco && aBarajaRepartida[b / cols, b % cols].img != hueco &&
                    string.CompareOrdinal(aBarajaRepartida[a / cols, a % cols].img, aBarajaRepartida[b / cols, b % cols].img) > 0)
                    inversiones++;
        if (inversiones % 2 == 1)
        {
            // Row 1 is used when the gap is in the first two cells of row 0, so the swap never
            // moves the gap. The move counter is zeroed again because Intercambiar counted this
            // swap.
            var filaSinHueco = (aBarajaRepartida[0, 0].img == hueco || aBarajaRepartida[0, 1].img == hueco) ? 1 : 0;
            Intercambiar(filaSinHueco, 0, filaSinHueco, 1);
            contarMovimientos = 0;
        }
    }
    public virtual void PintarTablero()
    {
        GUILayout.BeginVertical(new GUILayoutOption[0]);
        GUILayout.FlexibleSpace();
        for (var fila = 0; fila < rows; fila++)
        {
            GUILayout.BeginHorizontal(new GUILayoutOption[0]);
            for (var columna = 0; columna < cols; columna++)
            {
                var carta = aBarajaRepartida[fila, columna];
                // Each tile's texture is loaded by its card name on every GUI pass.
                var pulsado =
                    GUILayout.Button(((Texture)Resources.Load(carta.img)),
                        new[]
                        {
                            GUILayout.Width(cardW),
                            GUILayout.Height(cardH)
                        });
                if (pulsado)
                {
                    GestorPrincipal.sonido = ((AudioClip)Resources.Load("Sounds/boton01"));
                    audioSource.PlayOneShot(GestorPrincipal.sonido);
                    // A click on a card with no gap beside it changes nothing, but it still
                    // reaches the solved check.
                    ComprobarMobilidad(fila, columna, carta);
                }
            }

            GUILayout.EndHorizontal();
        }

        GUILayout.FlexibleSpace();
        GUILayout.EndVertical();
    }
    public virtual void ComprobarMobilidad(int i, int j, Card card)
    {
        Card vecina = null;
        // Only one card has the gap's name, so at most one of these four tests swaps. After a swap
        // the gap sits at (i, j), and the remaining neighbours cannot match.
        if ((i > 0))
        {
            vecina = aBarajaRepartida[i - 1, j];
            if (vecina.img == nombre + (rows - 1) + (cols - 1))
                Intercambiar(i, j, i - 1, j);
        }

        if ((i < (rows - 1)))
        {
            vecina = aBarajaRepartida[(i + 1), j];
            if (vecina.img == nombre + (rows - 1) + (cols - 1))
                Intercambiar(i, j, (i + 1), j);
        }

        if ((j > 0))
        {
            vecina = aBarajaRepartida[i, (j - 1)];
            if (vecina.img == nombre + (rows - 1) + (cols - 1))
                Intercambiar(i, j, i, j - 1);
        }

        if ((j < (cols - 1)))
        {
            vecina = aBarajaRepartida[i, (j + 1)];
            if (vecina.img == nombre + (rows - 1) + (cols - 1))
                Intercambiar(i, j, i, (j + 1));
        }

        // Solving pauses the clock, which also disables the board on the next GUI pass.
        if (ComprobarOrden())
        {
            ((RelojScript)miReloj.GetComponent(typeof(RelojScript))).PauseClock();
            resuelto = true;
            GestorPrincipal.sonido = ((AudioClip)Resources.Load("Sounds/exito-total02"));
            audioSource.PlayOneShot(GestorPrincipal.sonido);
        }
    }
    /// <summary>
    /// Every swap counts as a move. Both tiles get their cell and placed flag recomputed.
    /// </summary>
    public virtual void Intercambiar(int i, int j, int iNueva, int jNueva)
    {
        // The card at (i, j) moves to (iNueva, jNueva) and the other card takes (i, j). Clicking
        // "X43" at (4, 4) with the gap at (4, 3) puts "X43" home and leaves the gap home at (4,
        // 4).
        contarMovimientos++;
        Card carta = null;
        carta = aBarajaRepartida[i, j];
        aBarajaRepartida[i, j] = aBarajaRepartida[iNueva, jNueva];
        carta.setPosiPosj(iNueva, jNueva);
        var imagen = carta.img;
        var sufijo = imagen.Substring(imagen.Length - 2, 2);
        if (iNueva.ToString() + jNueva.ToString() == sufijo)
            carta.setEstaColocada(true);
        else
            carta.setEstaColocada(false);
        aBarajaRepartida[iNueva, jNueva] = carta;
        var otra = aBarajaRepartida[i, j];
        otra.setPosiPosj(i, j);
        otra.setEstaColocada(otra.img.EndsWith(i.ToString() + j.ToString()));
    }
    public virtual bool ComprobarOrden()
    {
        // Counts the estaColocada flags kept up to date by RepartirBaraja and Intercambiar instead
        // of re-reading names.
        var colocadas = 0;
        for (var fila = 0; fila < rows; fila++)
        {
            for (var columna = 0; columna < cols; columna++)
            {
                if (aBarajaRepartida[fila, columna].estaColocada)
                    colocadas++;
            }
        }

        // Solved when every tile, the gap's too, is on its home cell.
        return (colocadas == totalCards);
    }
    public virtual IEnumerator CargarLevel(string nameLevel)
    {
        GestorPrincipal.sonido = ((AudioClip)Resources.Load("Sounds/boton02"));
        audioSource.PlayOneShot(GestorPrincipal.sonido);
        yield return new WaitForSeconds(GestorPrincipal.tiempoYield);
        if (nameLevel == "seleccionRompecabezas")
            Application.LoadLevel("seleccionRompecabezas");
    }
}

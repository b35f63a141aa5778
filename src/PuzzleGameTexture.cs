/*
 * Runs a 9x9 texture puzzle: Start creates the pieces for the topic in
 * GestorPrincipal.nombreEscena, shuffles them with RepartirBaraja and spreads them across the
 * screen. Progress is read from the static aBarajaResuelta grid, whose cells start as a
 * placeholder. While the puzzle is unfinished and the RelojScriptPuzzle clock runs, OnGUI recounts
 * correct cells through ComprobarSolucion. Solving shows contarOk, pauses the clock and plays a
 * success sound. OnGUI also holds the back button, the shared mute toggle and a button that shows
 * or hides the sample image.
 */
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class PuzzleGameTexture : MonoBehaviour
{
    private int cols;

    private int rows;

    private int cardW;

    private int cardH;

    private Array aBarajaOrdenada;

    private Array aBarajaRepartida;

    /// <summary>
    /// Static, so it is reachable without an instance; Start replaces it with a fresh grid each
    /// time the scene starts.
    /// </summary>
    [System.NonSerialized]
    public static string[,] aBarajaResuelta;

    public int contarColocadas;

    private PiezaTexture laPieza;

    public GameObject prefabPieza;

    public GameObject contarOk;

    public GameObject muestraPuzzle;

    public GUIStyle botonVolverSkin;

    public GUIStyle botonMuestraSkin;

    public GUIStyle botonToggleSkinVolumen;

    public GameObject miReloj;

    /// <summary>
    /// Copy of the clock's stopped state, refreshed on every OnGUI pass.
    /// </summary>
    [System.NonSerialized]
    public static bool relojEstaParado;

    public AudioSource audioSource;

    public PuzzleGameTexture()
    {
        cols = 9;
        rows = 9;
        cardW = 64;
        cardH = 64;
    }

    public virtual void Start()
    {
        PiezaTexture pieza = null;
        aBarajaOrdenada = new Array(new object[cols * rows]);
        aBarajaRepartida = new Array(new object[cols * rows]);
        aBarajaResuelta = new string[cols, rows];
        contarColocadas = 0;

        contarOk.SetActive(false);
		
				
		GestorPrincipal.click = (GestorPrincipal.volumen == 0);
		
        int num = 0;
        for (int col = 0; col < cols; col++)
        {
            for (int row = 0; row < rows; row++)
            {
                // Texture names are the topic name followed by row and then col, so row 2, col 7
                // gives a name ending in 27.
                pieza = new PiezaTexture(GestorPrincipal.nombreEscena + row + col, prefabPieza);
                aBarajaOrdenada[num] = pieza;
                num++;
                // The placeholder is zz followed by the 24-character suffix '
                // (UnityEngine.Texture2D)', so an untouched cell yields zz and never counts as
                // placed.
                aBarajaResuelta[col, row] = "zz (UnityEngine.Texture2D)";
            }
        }
        RepartirBaraja();
        
       
        num = 0;
        for (int col = 0; col < cols; col++)
        {
            for (int row = 0; row < rows; row++)
            {
                pieza = (PiezaTexture)aBarajaRepartida[num];
                // GUITexture positions are screen fractions: columns run from x 0.035 to 0.435 in
                // steps of 0.05 and rows from y 0.06 to about 0.727, which keeps the shuffled
                // pieces in the left part of the screen.
                pieza.setPosiPosj(col * 0.05f + 0.035f, row * 0.0833333f + 0.06f);
                aBarajaRepartida[num] = pieza;
                num++;
            }
        }
    }

    public virtual IEnumerator CargarLevel(string nameLevel)
    {
		GestorPrincipal.sonido = (AudioClip) Resources.Load("Sounds/boton02");

        audioSource.PlayOneShot(GestorPrincipal.sonido);
        yield return new WaitForSeconds(GestorPrincipal.tiempoYield);
		if (nameLevel == "seleccionPuzzle")
		{
			Application.LoadLevel("seleccionPuzzle");
		}
	}

    public virtual void OnGUI()
    {
        if (GUI.Button(new Rect(Screen.width - 302, 30, 256, 64), "Volver", botonVolverSkin))
        {
            StartCoroutine(CargarLevel("seleccionPuzzle"));
        }
		
		
		if (!GestorPrincipal.click)
		{
			GestorPrincipal.click = GUI.Toggle(new Rect(525, 30, 64, 64), false, string.Empty, botonToggleSkinVolumen);
            GestorPrincipal.volumen = 0.5f;
		}
		else
		{
			GestorPrincipal.click = GUI.Toggle(new Rect(525, 30, 64, 64), true, string.Empty, botonToggleSkinVolumen);
            GestorPrincipal.volumen = 0;
		}
        audioSource.volume = GestorPrincipal.volumen;
		
        if (GUI.Button(new Rect(Screen.width - 590, 30, 256, 64), "Muestra", botonMuestraSkin))
        {
            GestorPrincipal.sonido = (AudioClip) Resources.Load("Sounds/boton02");
            audioSource.PlayOneShot(GestorPrincipal.sonido);
            // Each press looks up the sample image by a tag built from the topic name and flips
            // its GUITexture on or off.
            muestraPuzzle = GameObject.FindGameObjectWithTag("puzzleMuestra" + GestorPrincipal.nombreEscena);
            ((GUITexture) muestraPuzzle.GetComponent(typeof(GUITexture))).enabled = !((GUITexture) muestraPuzzle.GetComponent(typeof(GUITexture))).enabled;
        }
        // Checking stops once all 81 cells count as placed or the clock is stopped, so the success
        // branch is not entered again after it pauses the clock.
        if (contarColocadas < cols * rows && !((RelojScriptPuzzle) miReloj.GetComponent(typeof(RelojScriptPuzzle))).EstaParadoReloj())
        {
            ComprobarSolucion();
        }
        relojEstaParado = ((RelojScriptPuzzle) miReloj.GetComponent(typeof(RelojScriptPuzzle))).EstaParadoReloj();
    }

    public virtual void RepartirBaraja()
    {
        int num;
        int num2;
        for (int i = 0; i < cols * rows; i++)
        {
            num2 = aBarajaOrdenada.length;
            num = Random.Range(0, num2);
            aBarajaRepartida[i] = aBarajaOrdenada[num];
            aBarajaOrdenada.RemoveAt(num);
        }
    }

    /// <summary>
    /// Recounts from zero on each call. A cell counts when the two characters that end 24 before
    /// its text's end equal col followed by row: for 'Capitales35 (UnityEngine.Texture2D)' at
    /// [3,5], Length-26 points at '35'. A text shorter than 26 characters would make Substring
    /// throw.
    /// </summary>
    public virtual void ComprobarSolucion()
    {
        contarColocadas = 0;
        for (int col = 0; col < cols; col++)
        {
            for (int row = 0; row < rows; row++)
                 if (aBarajaResuelta[col,row].Substring(aBarajaResuelta[col,row].Length - 26, 2) == (col.ToString() + row.ToString()))
                contarColocadas++;
        }
        if (contarColocadas == cols * rows)
        {
            contarOk.SetActive(true);
            ((RelojScriptPuzzle) miReloj.GetComponent(typeof(RelojScriptPuzzle))).PauseClock();
			GestorPrincipal.sonido = (AudioClip) Resources.Load("Sounds/exito-total02");
            audioSource.PlayOneShot(GestorPrincipal.sonido);
        }
    }

    public virtual void PintarTablero()
    {
    }
}

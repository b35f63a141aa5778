/*
 * Runs a five-question quiz with four shuffled answer choices per question, drawn from the
 * question and answer arrays that GestorPrincipal holds for the topic in
 * GestorPrincipal.nombreEscena. Start and Recargar draw a question number without repeats and a
 * permutation of the four answer slots. OnGUI shows the question and lets the player pick one
 * choice, then scores it once and redraws the choices marked right or wrong. The answer bank
 * stores four entries per question, and Comprobar and the marking treat slot 0 of each group as
 * the correct one. A shared mute toggle sets the AudioSource volume.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class PreguntasGame : MonoBehaviour
{
    public GUISkin miSkin;

    public GUIStyle botonVolverSkin;

    public GUIStyle botonComprobarSkin;

    public GUIStyle botonRecargarSkin;

    public GUIStyle botonToggleSkinError;

    public GUIStyle botonToggleSkinOk;

    public GUIStyle botonToggleSkinVolumen;

    private bool correcto;

    private int nAciertos;

    public GUIText txtNAciertos;

    public GUIText txtNFallos;

    private int nFallos;

    /// <summary>
    /// True once any choice is picked; it switches OnGUI from the selectable choices to the scored
    /// review.
    /// </summary>
    private bool clickRespuesta;

    /// <summary>
    /// Lets the score change only once per question, because OnGUI runs several times per frame and
    /// keeps calling Comprobar while the review is shown; Recargar sets it back to true.
    /// </summary>
    private bool incrementar;

    private bool testToggle0;

    private bool testToggle1;

    private bool testToggle2;

    private bool testToggle3;

    /// <summary>
    /// Question number drawn for the current round; its answers sit at indexes nAleatorioP*4 to
    /// nAleatorioP*4+3 of aRespuestasG.
    /// </summary>
    private int nAleatorioP;

    private int nAleatorioR;

    /// <summary>
    /// Pool of question numbers not yet asked; each draw removes one and only Start refills it, so
    /// no question repeats within the scene.
    /// </summary>
    private Array aNumerosPreguntas;

    private Array aNumerosRespuestas;

    /// <summary>
    /// Display order of the answer slots: entry k is the slot shown in row k, so [2,0,3,1] puts the
    /// correct slot 0 in the second row.
    /// </summary>
    private int[] aNumerosRAleatorias;

    private Array aPreguntasG;

    private Array aRespuestasG;

    public AudioSource audioSource;

    public virtual void Start()
    {
        // Only these two topic names select a question bank.
        if (GestorPrincipal.nombreEscena == "Capitales")
        {
            aPreguntasG = GestorPrincipal.aPreguntasCapitales;
            aRespuestasG = GestorPrincipal.aRespuestasCapitales;
        }
        else if (GestorPrincipal.nombreEscena == "Gastronomia")
        {
            aPreguntasG = GestorPrincipal.aPreguntasGastronomia;
            aRespuestasG = GestorPrincipal.aRespuestasGastronomia;
        }
		// click means muted; deriving it from the shared volume keeps the toggle consistent with
		// the setting chosen in other scenes.
		GestorPrincipal.click = (GestorPrincipal.volumen == 0);
		
        incrementar = true;
        // 25 question numbers, so the question bank is expected to hold at least 25 questions and
        // the answer bank four entries for each.
        aNumerosPreguntas = new Array(new object[]
        {
             0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 
            10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 
            20, 21, 22, 23,
            24
        }
        );
        aNumerosRespuestas = new Array(new object[]
        {
             0, 1, 2, 3
        }
        );
        aNumerosRAleatorias = new int[4];
        // Random.Range with ints excludes the upper bound, so the drawn index always lies inside
        // the pool.
        nAleatorioP = GenerarAleatorioPreguntas(0, aNumerosPreguntas.length);
        // Each draw shrinks the pool by one, and passing the current length keeps the next index
        // in range: lengths 4, 3, 2, 1 yield a full permutation of 0..3.
        for (int num = 0; num < 4; num++)
        {
            aNumerosRAleatorias[num] = GenerarAleatorioRespuestas(0, aNumerosRespuestas.length);
        }
    }

    /// <summary>
    /// Clears the selection and the score guard, then draws a new question and answer order; the
    /// answer pool must be rebuilt because the previous draw emptied it, while the question pool
    /// keeps shrinking.
    /// </summary>
    public virtual void Recargar()
    {
        testToggle0 = (testToggle1 = (testToggle2 = (testToggle3 = false)));
        clickRespuesta = (correcto = false);
        incrementar = true;
        aNumerosRespuestas = new Array(new object[]
        {
             0, 1, 2, 3
        }
        );
        nAleatorioP = GenerarAleatorioPreguntas(0, aNumerosPreguntas.length);
        for (int num = 0; num < 4; num++)
        {
            aNumerosRAleatorias[num] = GenerarAleatorioRespuestas(0, aNumerosRespuestas.length);
        }
    }

    public virtual void Update()
    {
    }

    /// <summary>
    /// Plays the click sound and waits GestorPrincipal.tiempoYield seconds so it can be heard
    /// before the scene changes; only the name seleccionAdivina loads a scene.
    /// </summary>
    public virtual System.Collections.IEnumerator CargarLevel(string nameLevel)
    {
		GestorPrincipal.sonido = (AudioClip) Resources.Load("Sounds/boton02");
        audioSource.PlayOneShot(GestorPrincipal.sonido);
		yield return new WaitForSeconds(GestorPrincipal.tiempoYield);
		if (nameLevel == "seleccionAdivina")
		{
			Application.LoadLevel("seleccionAdivina");
		}
	}

    public virtual void OnGUI()
    {
        GUI.skin = miSkin;
        if (GUI.Button(new Rect(Screen.width - 302, 30, 256, 64), "Volver", botonVolverSkin))
        {
            StartCoroutine(CargarLevel("seleccionAdivina"));
        }
        // The toggle is drawn from the current mute state and its result is stored back; unmuted
        // sets volume 0.5 and muted sets 0.
        if (!GestorPrincipal.click)
        {
            GestorPrincipal.click = GUI.Toggle(new Rect(900, 30, 64, 64), false, string.Empty, botonToggleSkinVolumen);
            GestorPrincipal.volumen = 0.5f;
        }
        else
        {
            GestorPrincipal.click = GUI.Toggle(new Rect(900, 30, 64, 64), true, string.Empty, botonToggleSkinVolumen);
            GestorPrincipal.volumen = 0;
        }
        audioSource.volume = GestorPrincipal.volumen;
        // Row k shows the answer at nAleatorioP*4 + aNumerosRAleatorias[k]; with question 7 and
        // order [2,0,3,1], row 0 shows entry 30 and row 1 shows entry 28.
        GUI.TextArea(new Rect(100, 150, 1000, 100), aPreguntasG[nAleatorioP].ToString());
        if (!clickRespuesta)
        {
            testToggle0 = GUI.Toggle(new Rect(Screen.width / 2 - 256, 220, 512, 120), testToggle0, aRespuestasG[nAleatorioP * 4 + aNumerosRAleatorias[0]].ToString(), botonToggleSkinError);
            // Turning one choice on clears the other three, so at most one stays selected.
            if (testToggle0)
            {
                testToggle1 = (testToggle2 = (testToggle3 = false));
            }
            testToggle1 = GUI.Toggle(new Rect(Screen.width / 2 - 256, 350, 512, 120), testToggle1, aRespuestasG[nAleatorioP * 4 + aNumerosRAleatorias[1]].ToString(), botonToggleSkinError);
            if (testToggle1)
            {
                testToggle0 = (testToggle2 = (testToggle3 = false));
            }
            testToggle2 = GUI.Toggle(new Rect(Screen.width / 2 - 256, 480, 512, 120), testToggle2, aRespuestasG[nAleatorioP * 4 + aNumerosRAleatorias[2]].ToString(), botonToggleSkinError);
            if (testToggle2)
            {
                testToggle0 = (testToggle1 = (testToggle3 = false));
            }
            testToggle3 = GUI.Toggle(new Rect(Screen.width / 2 - 256, 610, 512, 120), testToggle3, aRespuestasG[nAleatorioP * 4 + aNumerosRAleatorias[3]].ToString(), botonToggleSkinError);
            if (testToggle3)
            {
                testToggle0 = (testToggle1 = (testToggle2 = false));
            }
            // Any selection ends the choosing phase, and the review is drawn from the next OnGUI
            // pass.
            clickRespuesta = testToggle0 || testToggle1 || testToggle2 || testToggle3;
        }
        else
        {
            // Comprobar runs on every pass, but incrementar lets only the first pass add a hit or
            // a miss, update its label and play its sound.
            correcto = Comprobar();
            if (correcto)
            {
                if (incrementar)
                {
                    nAciertos++;
                    incrementar = false;
                    txtNAciertos.text = nAciertos.ToString();
					GestorPrincipal.sonido = (AudioClip) Resources.Load("Sounds/acierto");
                    audioSource.PlayOneShot(GestorPrincipal.sonido);
                }
            }
            else if (incrementar)
            {
                nFallos++;
                incrementar = false;
                txtNFallos.text = nFallos.ToString();
				GestorPrincipal.sonido = (AudioClip) Resources.Load("Sounds/error");
                audioSource.PlayOneShot(GestorPrincipal.sonido);
            }
            // Review rows are drawn disabled so they can no longer be changed.
            GUI.enabled = false;
            GUI.color = new Color(1f, 1f, 1f, 2f);
            // A row gets the OK style when it holds the correct slot 0, or when it is the picked
            // row and the answer was judged correct; otherwise it keeps the error style and shows
            // whether it was picked.
            if ((testToggle0 && correcto) || aNumerosRAleatorias[0] == 0)
            {
                GUI.Toggle(new Rect(Screen.width / 2 - 256, 220, 512, 120), true, aRespuestasG[nAleatorioP * 4 + aNumerosRAleatorias[0]].ToString(), botonToggleSkinOk);
            }
            else
            {
                GUI.Toggle(new Rect(Screen.width / 2 - 256, 220, 512, 120), testToggle0, aRespuestasG[nAleatorioP * 4 + aNumerosRAleatorias[0]].ToString(), botonToggleSkinError);
            }
            if ((testToggle1 && correcto) || aNumerosRAleatorias[1] == 0)
            {
                GUI.Toggle(new Rect(Screen.width / 2 - 256, 350, 512, 120), true, aRespuestasG[nAleatorioP * 4 + aNumerosRAleatorias[1]].ToString(), botonToggleSkinOk);
            }
            else
            {
                GUI.Toggle(new Rect(Screen.width / 2 - 256, 350, 512, 120), testToggle1, aRespuestasG[nAleatorioP * 4 + aNumerosRAleatorias[1]].ToString(), botonToggleSkinError);
            }
            if ((testToggle2 && correcto) || aNumerosRAleatorias[2] == 0)
            {
                GUI.Toggle(new Rect(Screen.width / 2 - 256, 480, 512, 120), true, aRespuestasG[nAleatorioP * 4 + aNumerosRAleatorias[2]].ToString(), botonToggleSkinOk);
            }
            else
            {
                GUI.Toggle(new Rect(Screen.width / 2 - 256, 480, 512, 120), testToggle2, aRespuestasG[nAleatorioP * 4 + aNumerosRAleatorias[2]].ToString(), botonToggleSkinError);
            }
            if ((testToggle3 && correcto) || aNumerosRAleatorias[3] == 0)
            {
                GUI.Toggle(new Rect(Screen.width / 2 - 256, 610, 512, 120), true, aRespuestasG[nAleatorioP * 4 + aNumerosRAleatorias[3]].ToString(), botonToggleSkinOk);
            }
            else
            {
                GUI.Toggle(new Rect(Screen.width / 2 - 256, 610, 512, 120), testToggle3, aRespuestasG[nAleatorioP * 4 + aNumerosRAleatorias[3]].ToString(), botonToggleSkinError);
            }
            GUI.enabled = true;
        }
        // The next-question button appears only after an answer and while fewer than five answers
        // have been scored, so a round ends after the fifth answer.
        if (nAciertos + nFallos < 5 && clickRespuesta && GUI.Button(new Rect(Screen.width - 302, 640, 256, 64), "Otra pregunta", botonRecargarSkin))
        {
			GestorPrincipal.sonido = (AudioClip) Resources.Load("Sounds/boton02");
            audioSource.PlayOneShot(GestorPrincipal.sonido);
            Recargar();
        }
    }

    /// <summary>
    /// Takes the first selected row, or -1 if none, and compares the text shown in that row with
    /// slot 0 of the question; the num &gt;= 0 test comes first so -1 never reaches the array
    /// index. Two slots with equal text would both count as correct.
    /// </summary>
    public virtual bool Comprobar()
    {
        int num = (testToggle0 ? 0 : (testToggle1 ? 1 : (testToggle2 ? 2 : (testToggle3 ? 3 : (-1)))));		
        return ((num >= 0) && Equals(aRespuestasG[nAleatorioP * 4 + 0], aRespuestasG[nAleatorioP * 4 + aNumerosRAleatorias[num]]));
    }

    /// <summary>
    /// Picks a random index in [nIni, nFin), removes that entry from the question pool and returns
    /// the stored number; the caller passes the current pool length so the index stays valid.
    /// </summary>
    public virtual int GenerarAleatorioPreguntas(int nIni, int nFin)
    {
        int indice = Random.Range(nIni, nFin);
        int numero = (int)aNumerosPreguntas[indice];
        aNumerosPreguntas.RemoveAt(indice);
        return numero;
    }

    /// <summary>
    /// Uses the same draw-and-remove scheme on the answer slot pool.
    /// </summary>
    public virtual int GenerarAleatorioRespuestas(int nIni, int nFin)
    {
        int indice = Random.Range(nIni, nFin);
        int numero = (int)aNumerosRespuestas[indice];
        aNumerosRespuestas.RemoveAt(indice);
        return numero;
    }
}

/*
 * Fills the console player's scene table: each name maps to a builder that creates that scene's
 * objects, attaches the scripts and sets the references between them. The player runs a builder
 * only when it builds that scene, after starting a fresh object list, so every load makes new
 * objects. Script<T> adds a script and fills its GUIStyle, GUISkin and AudioSource fields by
 * reflection. Sonido, Texto, Cuadro and Reloj make the sound sources, labels, pictures and clock
 * that the builders hand to those scripts.
 */
using System.Reflection;
using UnityEngine;

/// <summary>
/// Las escenas que cargan los scripts, con los objetos que tendría cada una y los campos del
/// inspector ya puestos.
/// </summary>
public static class Escenas
{
	/// <summary>
	/// Must run before Player.Run, because LoadLevel accepts only registered names; registering a
	/// name again replaces its builder.
	/// </summary>
	public static void Registrar()
	{
		Player.RegisterScene("titulo", () => {
			Script<ResolucionPantalla>(new GameObject("ResolucionPantalla"));
			Script<TituloGUI>(new GameObject("TituloGUI"));
		});
		Player.RegisterScene("game", () => {
			// Player.Prefab takes the object out of the scene list, so its scripts get no Start,
			// Update or OnGUI; Instantiate later clones it with copies of the components added
			// here.
			GameObject pieza = Player.Prefab("pieza");
			pieza.AddComponent<SpriteRenderer>();
			Script<PuzzleMoverPiezaSprite>(pieza);
			Script<PuzzleGameSprite>(new GameObject("PuzzleGameSprite")).prefabPieza = pieza;
		});
		Player.RegisterScene("seleccionJuego", () => Script<JuegoSeleccion>(new GameObject("JuegoSeleccion")));
		Player.RegisterScene("seleccionRompecabezas", () => {
			RompecabezasSeleccion seleccion = Script<RompecabezasSeleccion>(new GameObject("RompecabezasSeleccion"));
			// Cuadro always uses x = 0.5, so the four paintings share the position (0.5, 0.5).
			seleccion.rompecabezasMalevichGO = Cuadro("rompecabezasMalevich", 0.5f);
			seleccion.rompecabezasVelazquezGO = Cuadro("rompecabezasVelazquez", 0.5f);
			seleccion.rompecabezasRousseauGO = Cuadro("rompecabezasRousseau", 0.5f);
			seleccion.rompecabezasGauguinGO = Cuadro("rompecabezasGauguin", 0.5f);
			seleccion.txtNombre = Texto("txtNombre", "");
		});
		Player.RegisterScene("gameRompecabezas", () => {
			RompecabezasGame juego = Script<RompecabezasGame>(new GameObject("RompecabezasGame"));
			juego.nMovimientos = Texto("nMovimientos", "");
			juego.muestraCuadro = new GameObject("muestraCuadro").AddComponent<GUITexture>();
			juego.miReloj = Reloj<RelojScript>().gameObject;
		});
		Player.RegisterScene("instrucciones", () => {
			Instrucciones instrucciones = Script<Instrucciones>(new GameObject("Instrucciones"));
			instrucciones.canvasRompecabezas = new GameObject("instruccionesRompecabezas").AddComponent<Canvas>();
			instrucciones.canvasAdivina = new GameObject("instruccionesAdivina").AddComponent<Canvas>();
			instrucciones.canvasSopa = new GameObject("instruccionesSopa").AddComponent<Canvas>();
		});
		Player.RegisterScene("seleccionAdivina", () => Script<PreguntasSeleccion>(new GameObject("PreguntasSeleccion")));
		Player.RegisterScene("gamePreguntas", () => {
			PreguntasGame juego = Script<PreguntasGame>(new GameObject("PreguntasGame"));
			juego.txtNAciertos = Texto("txtNAciertos", "0");
			juego.txtNFallos = Texto("txtNFallos", "0");
		});
		Player.RegisterScene("seleccionSopa", () => Script<SopaSeleccion>(new GameObject("SopaSeleccion")));
		Player.RegisterScene("gameSopa", () => Script<SopaGame>(new GameObject("SopaGame")));
		Player.RegisterScene("seleccionPuzzle", () => {
			PuzzleSeleccion seleccion = Script<PuzzleSeleccion>(new GameObject("PuzzleSeleccion"));
			seleccion.puzzleDegasGO = Cuadro("puzzleDegas", 0.393f);
			seleccion.puzzleMuchaGO = Cuadro("puzzleMucha", 0.393f);
			seleccion.puzzleKlimtGO = Cuadro("puzzleKlimt", 0.393f);
			foreach (GameObject cuadro in new[] { seleccion.puzzleDegasGO, seleccion.puzzleMuchaGO, seleccion.puzzleKlimtGO })
				Script<PuzzleSeleccionPulsado>(cuadro);
		});
		Player.RegisterScene("gamePuzzleTexture", () => {
			GameObject pieza = Player.Prefab("pieza");
			pieza.AddComponent<GUITexture>();
			// Its clip loads from "Sounds/pieza", because Sonido uses the object's name.
			Sonido(pieza);
			pieza.AddComponent<PuzzleMoverPiezaTexture>();
			PuzzleGameTexture juego = Script<PuzzleGameTexture>(new GameObject("PuzzleGameTexture"));
			juego.prefabPieza = pieza;
			juego.contarOk = Texto("contarOk", "¡Puzzle completado!").gameObject;
			foreach (string cuadro in new[] { "Degas", "Mucha", "Klimt" })
			{
				GameObject muestra = Cuadro("muestra" + cuadro, 0.5f);
				// FindGameObjectWithTag matches this tag among active objects; disabling only the
				// GUITexture hides the picture while the object stays active, so the tag search
				// still finds it.
				muestra.tag = "puzzleMuestra" + cuadro;
				muestra.GetComponent<GUITexture>().enabled = false;
			}
			juego.miReloj = Reloj<RelojScriptPuzzle>().gameObject;
		});
	}

	// Añade el script con sus campos del inspector: cada GUIStyle y GUISkin uno nuevo, cada
	// AudioSource el del objeto.
	private static T Script<T>(GameObject objeto) where T : MonoBehaviour, new()
	{
		T script = objeto.AddComponent<T>();
		// GetFields() returns only public fields, and fields of other types keep their defaults.
		// An AudioSource field takes the source already on the object, so scripts on one object
		// share it; Sonido adds one only when there is none.
		foreach (FieldInfo campo in typeof(T).GetFields())
		{
			// The field name becomes the style name, which the console player prints as <name> for
			// a control with blank text and which Player.Click also matches.
			if (campo.FieldType == typeof(GUIStyle)) campo.SetValue(script, new GUIStyle { name = campo.Name });
			else if (campo.FieldType == typeof(GUISkin)) campo.SetValue(script, new GUISkin());
			else if (campo.FieldType == typeof(AudioSource)) campo.SetValue(script, objeto.GetComponent<AudioSource>() ?? Sonido(objeto));
		}
		return script;
	}

	// El sonido propio de un objeto lleva su nombre
	private static AudioSource Sonido(GameObject objeto)
	{
		AudioSource audioSource = objeto.AddComponent<AudioSource>();
		audioSource.clip = (AudioClip)Resources.Load("Sounds/" + objeto.name);
		return audioSource;
	}

	private static GUIText Texto(string nombre, string texto)
	{
		GUIText guiText = new GameObject(nombre).AddComponent<GUIText>();
		guiText.text = texto;
		return guiText;
	}

	// Un cuadro en pantalla, en fracciones de pantalla, que muestra la imagen de su nombre
	private static GameObject Cuadro(string nombre, float y)
	{
		GameObject cuadro = new GameObject(nombre);
		// These are screen fractions, as the player reads GUITexture positions: at 1280x768, (0.5,
		// 0.393) is pixel (640, 301.8), with the origin at the bottom left.
		cuadro.transform.position = new Vector3(0.5f, y, 1);
		cuadro.AddComponent<GUITexture>().texture = (Texture)Resources.Load(nombre);
		return cuadro;
	}

	// El reloj: su texto y la barra que encoge con el tiempo
	private static T Reloj<T>() where T : MonoBehaviour, new()
	{
		GameObject reloj = new GameObject("reloj");
		reloj.AddComponent<GUIText>();
		T script = Script<T>(reloj);
		// T must declare a public field named clockFGoscuro, or GetField returns null and SetValue
		// throws; the texture's name is what the console prints for it.
		typeof(T).GetField("clockFGoscuro").SetValue(script, new Texture2D(300, 20) { name = "barraReloj" });
		return script;
	}
}

using UnityEngine;
using System.Collections;

/// <summary>
/// Main menu where the player picks a game; it records the game in GestorPrincipal.nombreEscena
/// before moving to that game's selection scene.
/// </summary>
public class JuegoSeleccion : MonoBehaviour {
	public GUIStyle botonCerrarSkin;
	public GUIStyle botonSeleccionarSkin;
	public GUIStyle botonToggleSkinVolumen;
	public AudioSource audioSource;

	/// <summary>
	/// Rebuilds the toggle state from the stored volume, so a player who muted elsewhere sees the
	/// toggle checked here.
	/// </summary>
	void Start() {
		// Activamos el botón para mantener la selección de sonido OFF o ON
		GestorPrincipal.click = (GestorPrincipal.volumen == 0) ? true : false;
	}

	// Función que nos carga los diferentes menús para llegar a los diferentes juegos
	void OnGUI() {
		// Si no ha sido pulsado estamos en modo Play
		if (!GestorPrincipal.click) {
			// Unchecked toggle means sound on at 0.5; checking it mutes the button clicks by
			// setting volume to 0.
			GestorPrincipal.click = GUI.Toggle(new Rect(1135, 30, 64, 64), false, string.Empty, botonToggleSkinVolumen);
			GestorPrincipal.volumen = 0.5f;
		}
		else {
			GestorPrincipal.click = GUI.Toggle(new Rect(1135, 30, 64, 64), true, string.Empty, botonToggleSkinVolumen);
			GestorPrincipal.volumen = 0;
		}
		
		// Se asigna el volumen correspondiente al ruido de los botones
		audioSource.volume = GestorPrincipal.volumen;

		// Activamos el botón para cargar el rompecabezas
		if (GUI.Button(new Rect(Screen.width/2 - 256, 250, 512, 128),"Rompecabezas", botonSeleccionarSkin)) {
			// nombreEscena is set before the delayed load so the next scene can read which game
			// was chosen.
			GestorPrincipal.nombreEscena = "Rompecabezas";
			StartCoroutine(CargarLevel("seleccionRompecabezas"));
		}

		// Activamos el botón para cargar el adivina
		if (GUI.Button(new Rect(Screen.width/2 - 256, 400, 512, 128),"Adivina", botonSeleccionarSkin)) {
			GestorPrincipal.nombreEscena = "Adivina";
			StartCoroutine(CargarLevel("seleccionAdivina"));
		}

		// Activamos el botón para cargar las sopa de letras
		if (GUI.Button(new Rect(Screen.width/2 - 256, 550, 512, 128),"Sopa de Letras", botonSeleccionarSkin)) {
			GestorPrincipal.nombreEscena = "SopaDeLetras";
			StartCoroutine(CargarLevel("seleccionSopa"));
		}
	}

	// Función que nos lleva a el nivel seleccionado añadiendo un delay en la llamada aprovechado para poner un efecto de sonido del botón
	public IEnumerator CargarLevel(string nameLevel) {
		// Añadimos carga del audio del botón para darle un efecto audible
		GestorPrincipal.sonido = Resources.Load("Sounds/boton02") as AudioClip;
		// The click sound plays, then the scene change waits GestorPrincipal.tiempoYield seconds
		// so the sound can be heard before the scene unloads.
		audioSource.PlayOneShot(GestorPrincipal.sonido);
		
		// Añadimos un delay a la llamada para dar tiempo a que se ejecute el sonido
		yield return new WaitForSeconds(GestorPrincipal.tiempoYield);

		// Traspaso al nivel seleccionado
		switch(nameLevel) {
			case "seleccionRompecabezas":
				Application.LoadLevel("seleccionRompecabezas");
				break;
			case "seleccionAdivina":
				Application.LoadLevel("seleccionAdivina");
				break;
			case "seleccionPreguntas":
				Application.LoadLevel("seleccionPreguntas");
				break;
			case "seleccionSopa":
				Application.LoadLevel("seleccionSopa");
				break;
			case "seleccionPuzzle":
				Application.LoadLevel("seleccionPuzzle");
				break;
			case "gameDiferencias":
				Application.LoadLevel("gameDiferencias");
				break;
			case "salir":
				Application.Quit();
				break;
			// Any unrecognised name falls back to the game selection scene; "salir" quits the
			// application instead of loading.
			default:
				Application.LoadLevel("seleccionJuego");
				break;
		}
	}
}

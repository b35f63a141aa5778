using UnityEngine;
using System.Collections;

/// <summary>
/// Shows the rules of the game chosen through GestorPrincipal.instrucciones (0 jigsaw, 1 guessing,
/// 2 word search) and returns to that game's selection scene.
/// </summary>
public class Instrucciones : MonoBehaviour {
	public Canvas canvasRompecabezas; // Instrucciones en roman Rompecabezas
	public Canvas canvasAdivina; // Instrucciones en roman Adivina
	public Canvas canvasSopa;  // Instrucciones en roman Sopa
	public GUIStyle botonVolverSkin;
	public GUIStyle botonToggleSkinVolumen;
	public AudioSource audioSource;

	/// <summary>
	/// All three canvases start hidden so that only the one picked in Update is ever shown.
	/// </summary>
	void Start() {
		canvasRompecabezas.enabled = false;
		canvasAdivina.enabled = false;
		canvasSopa.enabled = false;
	}

	void Update() {
		// Seleccionamos las instrucciones correspondientes
		switch(GestorPrincipal.instrucciones) {
			// Runs every frame; any other value leaves every canvas hidden and the back button
			// does nothing.
			case 0:
				Debug.Log("Rompecabezas");
				canvasRompecabezas.enabled = true;
				break;
			case 1:
				Debug.Log("Adivina");
				canvasAdivina.enabled = true;
				break;
			case 2:
				Debug.Log("SopaDeLetras");
				canvasSopa.enabled = true;
				break;
		}
	}

	// Función que llama al menú principal
	void OnGUI() {
		// Botón que llama a la función que nos carga la pàgina principal
		if (GUI.Button(new Rect(Screen.width - 302, 30, 256, 64),"Volver", botonVolverSkin)) {
			switch(GestorPrincipal.instrucciones) {
				case 0:
					StartCoroutine(CargarLevel("seleccionRompecabezas"));
					break;
				case 1:
					StartCoroutine(CargarLevel("seleccionAdivina"));
					break;
				case 2:
					StartCoroutine(CargarLevel("seleccionSopa"));
					break;
			}
		}

		// Si no ha sido pulsado estamos en modo Play
		if (!GestorPrincipal.click) {
			// The toggle's state is fed back from GestorPrincipal.click each frame, so the sound
			// choice persists across scenes; unchecked means sound on at 0.5, checked means muted.
			GestorPrincipal.click = GUI.Toggle(new Rect(900, 30, 64, 64), false, string.Empty, botonToggleSkinVolumen);
			GestorPrincipal.volumen = 0.5f;
		}
		else {
			GestorPrincipal.click = GUI.Toggle(new Rect(900, 30, 64, 64), true, string.Empty, botonToggleSkinVolumen);
			GestorPrincipal.volumen = 0;
		}
		
		// Se asigna el volumen correspondiente al ruido de los botones
		audioSource.volume = GestorPrincipal.volumen;
	}

	// Función que nos lleva a el nivel seleccionado añadiendo un delay en la llamada aprovechado para poner un efecto de sonido del botón
	public IEnumerator CargarLevel(string nameLevel) {
		// Añadimos carga del audio del botón para darle un efecto audible
		GestorPrincipal.sonido = Resources.Load("Sounds/boton02") as AudioClip;
		// The clip is reloaded on every press and plays at the volume set in OnGUI, so a muted
		// toggle gives a silent click.
		audioSource.PlayOneShot(GestorPrincipal.sonido);
		
		// Añadimos un delay a la llamada para dar tiempo a que se ejecute el sonido
		yield return new WaitForSeconds(GestorPrincipal.tiempoYield);
		
		// Traspaso al nivel seleccionado
		switch(nameLevel) {
			// Only the three selection scenes are handled; any other name loads nothing after the
			// delay.
			case "seleccionRompecabezas":
				Application.LoadLevel("seleccionRompecabezas");
				break;
			case "seleccionAdivina":
				Application.LoadLevel("seleccionAdivina");
				break;
			case "seleccionSopa":
				Application.LoadLevel("seleccionSopa");
				break;
		}
	}
}

/*
 * Shows the quiz topic menu: a back button, the shared mute toggle and one button per topic. A
 * topic button stores its name in GestorPrincipal.nombreEscena, which the quiz scene reads in its
 * Start, and then loads that scene after the click sound.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class PreguntasSeleccion : MonoBehaviour
{
	public GUIStyle botonVolverSkin;
	
	public GUIStyle botonSeleccionar;
	
	public GUIStyle botonToggleSkinVolumen;
	
	public AudioSource audioSource;
	
	
	public virtual void Start()
	{
		// click means muted, so the toggle starts in the state that matches the shared volume.
		GestorPrincipal.click = (GestorPrincipal.volumen == 0);
	}
	
	public virtual void OnGUI()
	{
		if (GUI.Button(new Rect(Screen.width - 302, 30, 256, 64), "Volver", botonVolverSkin))
		{
			StartCoroutine(CargarLevel("seleccionJuego"));
		}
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
		if (GUI.Button(new Rect(Screen.width / 2 - 256, 250, 512, 128), "Capitales", botonSeleccionar))
		{
			GestorPrincipal.nombreEscena = "Capitales";
			StartCoroutine(CargarLevel("gamePreguntas"));
		}
		if (GUI.Button(new Rect(Screen.width / 2 - 256, 400, 512, 128), "Gastronomía", botonSeleccionar))
		{
			GestorPrincipal.nombreEscena = "Gastronomia";
			StartCoroutine(CargarLevel("gamePreguntas"));
		}
	}
	
	/// <summary>
	/// Waits GestorPrincipal.tiempoYield seconds after the click sound so the sound plays before
	/// loading; names other than the two handled here load nothing.
	/// </summary>
	public virtual IEnumerator CargarLevel(string nameLevel)
	{
		GestorPrincipal.sonido = (AudioClip) Resources.Load("Sounds/boton02");
        audioSource.PlayOneShot(GestorPrincipal.sonido);
		yield return new WaitForSeconds(GestorPrincipal.tiempoYield);
		if (nameLevel == "seleccionJuego")
		{
			Application.LoadLevel("seleccionJuego");
		}
		else if (nameLevel == "gamePreguntas")
		{
			Application.LoadLevel("gamePreguntas");
		}
	}
}

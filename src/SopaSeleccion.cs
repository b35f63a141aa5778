using UnityEngine;
using System.Collections;

[System.Serializable]
public class SopaSeleccion : MonoBehaviour {
	
	public GUIStyle botonVolverSkin;
	public GUIStyle botonSeleccionar;
	
	public GUIStyle botonToggleSkinVolumen;
	public GUIStyle botonInformacionSkin;
	
	public AudioSource audioSource;
	
	// Use this for initialization
	public void Start () {
		// A stored volume of zero starts the mute toggle on, so the mute state carries over
		// between scenes.
		if (GestorPrincipal.volumen == 0)
			GestorPrincipal.click = true;
		else
			GestorPrincipal.click = false;
	}
	
	public void OnGUI()
	{
		//Boton para volver a seleccion de juego
		if(GUI.Button(new Rect(Screen.width - 302, 30, 256, 64), "Volver", botonVolverSkin)){
			StartCoroutine(CargarLevel("seleccionJuego"));
		}
		
		//Boton para silenciar
		if(!GestorPrincipal.click){
			// IMGUI toggles keep no state, so the value read back from GestorPrincipal.click each
			// frame is what keeps the toggle in place; unmuted always restores 0.5, not the
			// earlier level.
			GestorPrincipal.click = GUI.Toggle(new Rect(900, 30, 64, 64), false, "", botonToggleSkinVolumen);
		
			GestorPrincipal.volumen = 0.5f;
		}else{
			GestorPrincipal.click = GUI.Toggle(new Rect(900, 30, 64, 64), true, "", botonToggleSkinVolumen);
			GestorPrincipal.volumen = 0;
		}
			
			// Set every frame, so any other change to audioSource.volume is overwritten while this
			// screen is shown.
			audioSource.volume = GestorPrincipal.volumen;

		//Boton para irnos a instrucciones
		if(GUI.Button(new Rect(822, 30, 64, 64), "", botonInformacionSkin)){
			StartCoroutine(CargarLevel("instrucciones"));
		}
		
		//Boton hacia la seleccion de Frutas
        if (GUI.Button(new Rect(Screen.width / 2 - 256, 250, 512, 128), "Frutas", botonSeleccionar))
		{
			// The topic name must be stored before the gameSopa scene loads, since that scene is
			// shared by all three topics.
			GestorPrincipal.nombreEscena = "Frutas";
			StartCoroutine(CargarLevel("gameSopa"));
		}
		
		//Boton hacia la seleccion de Ciudades
        if (GUI.Button(new Rect(Screen.width / 2 - 256, 400, 512, 128), "Ciudades", botonSeleccionar))
		{
			GestorPrincipal.nombreEscena = "Ciudades";
			StartCoroutine(CargarLevel("gameSopa"));
		}
		
		//Boton hacia la seleccion de Animales
        if (GUI.Button(new Rect(Screen.width / 2 - 256, 550, 512, 128), "Animales", botonSeleccionar))
		{
			GestorPrincipal.nombreEscena = "Animales";
			StartCoroutine(CargarLevel("gameSopa"));
		}
	}
	
	//Funcion para cargar los niveles
	public IEnumerator CargarLevel(string nameLevel)
	{
		//Sonido de los botones
		GestorPrincipal.sonido = (AudioClip)Resources.Load("Sounds/boton02");
		audioSource.PlayOneShot(GestorPrincipal.sonido);
		
		//Tiempo de espera para que se escuche el sonido
		yield return new WaitForSeconds(GestorPrincipal.tiempoYield);
		
		// A name not listed here plays the sound and waits, but loads nothing.
		switch(nameLevel)
		{
		case "gameSopa":
			Application.LoadLevel("gameSopa");
			break;
		
		case "seleccionJuego":
			Application.LoadLevel("seleccionJuego");
			break;
		
		case "instrucciones":
			// The value 2 is set just before loading the instructions scene.
			GestorPrincipal.instrucciones = 2;
			Application.LoadLevel("instrucciones");
			break;
		}
	}
}

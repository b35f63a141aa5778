using UnityEngine;
using System.Collections;

using System;
using System.Collections.Generic;
using Array = UnityScript.Lang.Array;


[System.Serializable]
public class RompecabezasSeleccion : MonoBehaviour {
	
	public GUIStyle botonDerechoSkin;
	public GUIStyle botonIzquierdoSkin;
	public GUIStyle botonSeleccionarSkin;
	public GUIStyle botonVolverSkin;
	public GUIStyle botonCerrarSkin;
	public GUIStyle botonToggleSkinVolumen;
	public GUIStyle botonInformacionSkin;
	
	public GameObject rompecabezasMalevichGO;
	public GameObject rompecabezasVelazquezGO;
	public GameObject rompecabezasRousseauGO;
	public GameObject rompecabezasGauguinGO;
	
	//posiciones de los gameObjects dentro de la escena (lejos de ser lo mejor, pero rapido)
	private Vector3 posDerecha = new Vector3(1.5f, 0.5f, 1.0f);
	private Vector3 posCentro = new Vector3(0.5f, 0.5f, 1.0f);
	private Vector3 posIzquierda = new Vector3(-1.5f, 0.5f, 1.0f);
	
	//para comprobar si se hace una trasición desde la derecha o la izquierda
	private bool haciaIzquierda;
	
	//tiempo que dura la transición
	private float tiempoDuracionLerp = 2.0f;
	private float tiempoComienzoLerp;
	private bool activoLerp = false;
	
	//vector auxiliar para el tratamiento de los gameObjects
	private GameObject[] aNombresRompecabezas;
	
	//nombres de los autores 
	private Array aNombresAutores;
	
	//cudro actual
	private int actual;
	
	private int numeroRompecabezas = 4;
	
	public GUIText txtNombre;
	
	public AudioSource audioSource;

	/// <summary>
	/// Expects GestorPrincipal.cuadroActual to be within 0..3; an index outside that throws on the
	/// GameObject array below.
	/// </summary>
	void Start () {
		actual = GestorPrincipal.cuadroActual;
		
		aNombresRompecabezas = new GameObject[]{rompecabezasMalevichGO, rompecabezasVelazquezGO, rompecabezasRousseauGO, rompecabezasGauguinGO};
		// Paintings before the current one sit off-screen at x = -1.5 and the rest at x = 1.5, so
		// each slide only has to move two neighbours.
		for(int i=0; i<actual; i++){
			Vector3 posicion = aNombresRompecabezas[i].transform.position;
			posicion.x = -1.5f;
			aNombresRompecabezas[i].transform.position = posicion;
		}
		for(int i=actual; i<aNombresRompecabezas.Length; i++){
			Vector3 posicion = aNombresRompecabezas[i].transform.position;
			posicion.x = 1.5f;
			aNombresRompecabezas[i].transform.position = posicion;
		}
		Vector3 posicionActual = aNombresRompecabezas[actual].transform.position;
		posicionActual.x = 0.5f;
		aNombresRompecabezas[actual].transform.position = posicionActual; 
		
		aNombresAutores = new Array("Kazimir Malévich", "Diego Velázquez", "Henri Rousseau", "Paul Gauguin");
		
		// The toggle state is derived from the shared volume: a volume of exactly 0 means the mute
		// toggle starts pressed.
		GestorPrincipal.click = (GestorPrincipal.volumen == 0) ? true : false;
	}
	
	void OnGUI () {
		//le indicamos al texto el campo a representar
		txtNombre.text = (string)aNombresAutores[actual];
		
		
		//control del toggle del volumen, si está a true es que está activo y si es false es que no lo está
		if (GestorPrincipal.click == false) {
			// The toggle value feeds straight back into GestorPrincipal.click, and the volume is
			// rewritten every GUI pass, so the volume only ever ends up at 0.5 or 0.
			GestorPrincipal.click= GUI.Toggle (new Rect (900, 30, 64, 64), false, string.Empty, botonToggleSkinVolumen);
			GestorPrincipal.volumen = 0.5f;
		} else {
			GestorPrincipal.click= GUI.Toggle (new Rect (900, 30, 64, 64), true, string.Empty, botonToggleSkinVolumen);
			GestorPrincipal.volumen = 0.0f;
		}
		
		//le indicamos el valor que queremos haya en volumen 0-> no hay sonido 1-> volumen maximo 
		audioSource.volume = GestorPrincipal.volumen;		
		
		//boton que nos lleva a la pantalla de instrucciones
		if (GUI.Button(new Rect(822, 30, 64, 64), string.Empty, botonInformacionSkin)){
			StartCoroutine(CargarLevel("instrucciones"));
		}
		
		//comprobar si es el ultimo para que se ponga el boton a false y no se pueda acceder
		if (actual == (numeroRompecabezas-1))//el -1 es porque las posiciones del array empiezan por 0
			GUI.enabled = false;
		else GUI.enabled = true;
		
		//boton para ir hacia la derecha
		if(GUI.Button(new Rect(850, 355, 64, 64), string.Empty, botonDerechoSkin)){
			GestorPrincipal.sonido = Resources.Load("Sounds/boton02") as AudioClip;
			audioSource.PlayOneShot(GestorPrincipal.sonido);
						
			// A slide the same way still running parks its outgoing painting, which the new slide no
			// longer moves.
			if (activoLerp && haciaIzquierda) aNombresRompecabezas[actual-1].transform.position = posIzquierda;
			haciaIzquierda = true;
			
			//indexador del cuadro que se va mostrar al lado del centro
			actual++;
			
			activoLerp = true;
			// Restarting the timer during a running slide starts a fresh two-second interpolation
			// from wherever the two paintings of the new slide currently sit.
			tiempoComienzoLerp = Time.time;
		}
		
		//poner enabled a true para que se puedan pintar correctamente los demás botones y no estos últimos
		GUI.enabled = true;
		
		
		//comprobar si es el primero para que se ponga el boton a false y no se pueda acceder
		if (actual == 0)
			GUI.enabled = false;
		else GUI.enabled = true;
		
		//boton para ir hacia la izquierda
		if(GUI.Button(new Rect(360, 355, 64, 64), string.Empty, botonIzquierdoSkin)){
			GestorPrincipal.sonido = Resources.Load("Sounds/boton02") as AudioClip;
			audioSource.PlayOneShot(GestorPrincipal.sonido);
			
			if (activoLerp && !haciaIzquierda) aNombresRompecabezas[actual+1].transform.position = posDerecha;
			haciaIzquierda = false;
			
			//indexador del cuadro que se va mostrar al lado del centro
			actual--;
			
			activoLerp = true;
			tiempoComienzoLerp = Time.time;
		}
		
		//poner enabled a true para que se puedan pintar correctamente los demás botones y no estos últimos
		GUI.enabled = true;
		
		//indicar a los scripts cual es el actual
		GestorPrincipal.cuadroActual = actual;
		
		//si los cuadros están en constante cambio (de extremo a extremo o viceversa)...
		if (activoLerp) {
			//calculamos el tiempo trancurrido	
		    float tiempoEnPasar = Time.time - tiempoComienzoLerp;
		    
			//lo transformamos en velocidad 
		    float porcentajeVelocidad = tiempoEnPasar/tiempoDuracionLerp;
		    
			//si va hacia la izquierda, mover el cuadro de la derecha, al centro y el del centro a la izquierda
			if(haciaIzquierda){
				if(actual < numeroRompecabezas){
					aNombresRompecabezas[actual].transform.position = Vector3.Lerp(aNombresRompecabezas[actual].transform.position, posCentro, porcentajeVelocidad);
					// The painting that was centred before the right click is at actual - 1 and
					// goes to the left slot.
					aNombresRompecabezas[actual-1].transform.position = Vector3.Lerp(aNombresRompecabezas[actual-1].transform.position,
	                 posIzquierda,
	                 porcentajeVelocidad);//devolver al primer cuadro a su posición inicial
				}
			} else if(actual >= 0) {//si el cuadro va hacia la derecha
				// The painting that was centred before the left click is at actual + 1 and goes
				// back to the right slot.
				aNombresRompecabezas[actual+1].transform.position = Vector3.Lerp(aNombresRompecabezas[actual+1].transform.position, posDerecha, porcentajeVelocidad);

				aNombresRompecabezas[actual].transform.position = Vector3.Lerp(aNombresRompecabezas[actual].transform.position, posCentro, porcentajeVelocidad);
			}
			//comprobar que los ciclos de transición han acabado para poder empezar la siguiente
			if (porcentajeVelocidad >= 1) activoLerp = false;
		}
		
		int longNombre = 0;
		string nombreEscena = null;
		
		//comprobar el tipo de plataforma
		if (Application.platform == RuntimePlatform.OSXWebPlayer 
			|| Application.platform == RuntimePlatform.WindowsWebPlayer) 
		{
			if(GUI.Button(new Rect(Screen.width / 2 - 128, 550, 256, 64), "Seleccionar", botonSeleccionarSkin)){
				// The scene name is cut out of the GameObject's ToString text; web-player builds
				// drop 6 leading and 25 trailing characters (31 in all), other builds drop 12 and
				// 25 (37). Renaming the GameObjects changes the result.
				longNombre = (aNombresRompecabezas[actual].ToString()).Length - 31;

				//el nombre de la escena se obtiene deshechando el texto que no interesa y devolviendo lo que necesitamos
				nombreEscena = (aNombresRompecabezas[actual].ToString()).Substring(6, longNombre);
				GestorPrincipal.nombreEscena = nombreEscena;
				
				StartCoroutine(CargarLevel("gameRompecabezas"));	
			}
		} else {
			if(GUI.Button(new Rect(Screen.width / 2 - 128, 550, 256, 64), "Seleccionar", botonSeleccionarSkin)){
				longNombre = (aNombresRompecabezas[actual].ToString()).Length - 37;

				//el nombre de la escena se obtiene deshechando el texto que no interesa y devolviendo lo que necesitamos
				nombreEscena = (aNombresRompecabezas[actual].ToString()).Substring(12, longNombre);
				GestorPrincipal.nombreEscena = nombreEscena;
				
				StartCoroutine(CargarLevel("gameRompecabezas"));	
			}
			

			// The back button is only drawn outside the web-player builds.
			if(GUI.Button(new Rect(Screen.width -302, 30 , 256, 64), "Volver", botonVolverSkin)){
				StartCoroutine(CargarLevel("seleccionJuego"));
			}
		}
		
	}
				
	public IEnumerator CargarLevel(string nameLevel){
		GestorPrincipal.sonido = Resources.Load("Sounds/boton02") as AudioClip;
		audioSource.PlayOneShot(GestorPrincipal.sonido);
		
		// The wait lets the button click sound play before the scene is replaced.
		yield return new WaitForSeconds(GestorPrincipal.tiempoYield);
		
		switch(nameLevel){
			case "gameRompecabezas": 
				Application.LoadLevel("gameRompecabezas");
				break;
			case "seleccionJuego":
				Application.LoadLevel("seleccionJuego");
				break;	
			case "instrucciones": 
				// instrucciones is reset to 0 before the instructions scene loads.
				GestorPrincipal.instrucciones = 0;
				Application.LoadLevel("instrucciones");
			break;
		}
		
		

	}
}

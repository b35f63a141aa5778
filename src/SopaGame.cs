using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Array = UnityScript.Lang.Array;

[System.Serializable]
public class Boton{
	// Caracteristicas 
	public string letra, img;
	/// <summary>
	/// acierto is only set through PonerAcierto, which also swaps the style.
	/// </summary>
	public bool acierto;
	public GUIStyle botonSkin;
	
	
	// Constructor
	public Boton(GUIStyle bls){
		// "-" marks an empty cell; placement and RellenarLetras treat it as free.
		this.letra = "-";
		this.acierto=false;
		this.botonSkin=bls;
	}
	
	///<summary>
	/// Esta funcion establece por los estilos la palabra como acertada 
	///</summary>
	public virtual void PonerAcierto(GUIStyle bls){
		this.acierto = true;
		this.botonSkin = bls;
	}
}

[System.Serializable]
public class SopaGame : MonoBehaviour {
	
	public GUIStyle botonVolverSkin;
	public GUIStyle botonToggleSkinVolumen;
	public GUIStyle botonRecargarSkin;
	public GUIStyle botonLetraSkin;
	public GUIStyle botonLetraHSkin;
	public GUIStyle botonLetraVSkin;
	public GUIStyle botonLetraD1Skin;
	public GUIStyle botonLetraD2Skin;
	
	public GUIStyle labelSkin;
	
	//tamaño tablero
	private int cols = 15, rows = 15;
	private Boton[,] aTablero; //array de palabras en posicion
	
	//vocales y consonantes 
	private Array aAbecedario = new Array("A","B","C","D","E","F","G","H","I","J","K","L","M","N","Ñ","O","P","Q",
						   "R","S","T","U","V","W","X","Y","Z","Á","É","Í","Ó","Ú");
	
	//Arrays que regitran el sentido de la palabra
	private Array aOrientacion = new Array(0,1,2,3); //0-horizontal 1-vertical 2-diagonal1 3-diagonal2	
	/// <summary>
	/// Four zeros and two ones give forward placement two chances in three and reverse one chance
	/// in three.
	/// </summary>
	private Array aSentido = new Array(0,0,0,1,0,1); //0-normal 1-igual
	
	//copia array original palabras
	private Array aAuxiliarPalabrasSopa = new Array();
	
	//array que registra los datos en los que esta escrita la palabra y el color de anotacion
	private int[,] aX1Y1X2Y2; //20 palabras como maximo
	private Vector4[] aColores; // Vector4 4 dimension
	
	//posicion en la cual agregamos una palabra
	private int posLinea=0;
	
	//la palabra que vamos a poner
	private string palabra;
	public Array aPalabrasSopa;
	private int longitud;
	
	//coordenadas aleatorias
	private int cX, cY;
	
	//posicion de la letras
	private string letra;
	
	//orientacion a la hora de poner palabra
	private int orientacion = 0;
	
	//nsentido
	private int sentido = 0;
	
	//numero palabras
	private int nPalabras;
	
	//anchura de la recta que vamos a crear para acertar 
	private float width=24;
	
	//color predefinido es un Vector 4 xyzw que se usa como rgba
	private Color color= new Vector4(0,0.5f,0.3f,0.3f);
	
	
	// puntos que necesitamos para llegar haz la recta es decir todas las letras 
	private Vector3 pointA,pointB;
	
	//para saber si tenemos que hacerlo entre dos letras o comprobar la palabra
	private int nclic=0;
	
	//variables necesarias para saber las coordenadas de las letras
	private int x1;
	private int x2;
	private int y1;
	private int y2;
	
		//control del sonido
	public AudioSource audioSource;	
	
	///<summary>
	/// Metodo Start pongo las letras que van haber es decir la sopa 
	///</summary>
	void Start ()
	{
		// 1-variables necesarias
		bool seMete=false;
		// A volume of exactly 0 means the mute toggle starts pressed.
		GestorPrincipal.click = (GestorPrincipal.volumen == 0) ? true : false;
		
		// 2-arrays necesarios
		this.aTablero = new Boton[cols, rows];
		// Each row holds x1, y1, x2, y2 of one found word; an all-zero row means the slot is
		// unused.
		this.aX1Y1X2Y2 = new int[20,4]; // capacidad elemntos de palabras x1 y1 x2 y2
		this.aColores = new Vector4[20]; //capacidad tiene colores en x y z el 4
		this.posLinea = 0;
		
		//palabra es string necesario para comprobar si la palabra acertada es correcta 
		//necesario tiene esas coordenadas en el array para mostrar que la ha acertao
		
		//3-recorrer todo el array de tablero y poner en cada posicion un boton vacio
		for(int i=0;i<cols;i++){
			for(int j=0;j<rows;j++){
				this.aTablero[i,j]=new Boton(botonLetraSkin); 
			}
		}
		// Immediately replaced below when the scene name matches a level; otherwise it stays 20
		// null entries.
		this.aPalabrasSopa = new Array(new object[20]);
		
		// 4-Si el nivel tiene un nombre o otro es porque queremos cntar las palabras de tal fruta o ciudad o animal y así cambio los arrays segun el nombre nivel
		if (GestorPrincipal.nombreEscena.Equals("Frutas")){//Obtenemos las palabras de la sopa de cada nivel.
			aPalabrasSopa = GestorPrincipal.aPalabrasSopaFrutas;
		} else if(GestorPrincipal.nombreEscena.Equals("Ciudades")){
			aPalabrasSopa = GestorPrincipal.aPalabrasSopaCiudades;
		} else if(GestorPrincipal.nombreEscena.Equals("Animales")){
			aPalabrasSopa = GestorPrincipal.aPalabrasSopaAnimales;
		}
		
		// 5-rellenamos el array auxiliar con las palabras y cada palabra que entre la ponemos en la sopa
		
		//Rellenamos el tablero segun la palabra del aPalabrasSopa del nivel
		this.nPalabras=aPalabrasSopa.length; 
		// The copy is the list still to be found; Comprobar removes words from it, so the level
		// list in GestorPrincipal stays intact.
		for(int i=0;i<aPalabrasSopa.length;i++) this.aAuxiliarPalabrasSopa[i]=aPalabrasSopa[i];
		
		// A word is placed only when VerSiEntra returns true; CargarPalabra reuses the cX, cY,
		// orientacion and sentido it left behind.
		for(int contadorPalabras=0;contadorPalabras<aAuxiliarPalabrasSopa.length;contadorPalabras++){//Ponemos las palabras en la sopa
			palabra=(string)aAuxiliarPalabrasSopa[contadorPalabras];
			this.longitud=palabra.Length;
			
			seMete=this.VerSiEntra(palabra);
				
			if (seMete) this.CargarPalabra(palabra);

		}
		// Filling runs last so random letters never block word placement.
		this.RellenarLetras();//cuando introducimos todas las palabras las casillas vacias se rellenan con una letra aleatoria del abecedario
	}

	///<summary>
	/// Metodo CargarLevel hara espera le da tiempo a mostrarnos donde hemos acertado y volvemos a la escena de selección de juego
	///</summary>
	public IEnumerator CargarLevel(string nameLevel){
		GestorPrincipal.sonido = Resources.Load("Sounds/boton02") as AudioClip;
		this.audioSource.PlayOneShot(GestorPrincipal.sonido);
		yield return new WaitForSeconds(GestorPrincipal.tiempoYield);
		
		switch(nameLevel){
			case "seleccionSopa":
				Application.LoadLevel("seleccionSopa");
				break;
			case "seleccionJuego": Application.LoadLevel("seleccionJuego");
				break;
		}
	}
	
	///<summary>
	/// Metodo OnGUI cargamos boton de volver, toggle sonido, reiniciar juego, el tablero, la lista de palabras y las rectas
	///</summary>
	public void OnGUI(){
		if(GUI.Button(new Rect(Screen.width -302, 30 , 256, 64), "Volver", botonVolverSkin)){
			StartCoroutine(this.CargarLevel("seleccionSopa"));
		}
		
		
		//control del toggle del volumen, si está a true es que está activo y si es false es que no lo está
		if (GestorPrincipal.click == false) {
			GestorPrincipal.click= GUI.Toggle (new Rect (900, 30, 64, 64), false, string.Empty, botonToggleSkinVolumen);
			GestorPrincipal.volumen = 0.5f;
		} else {
			GestorPrincipal.click= GUI.Toggle (new Rect (900, 30, 64, 64), true, string.Empty, botonToggleSkinVolumen);
			GestorPrincipal.volumen = 0.0f;
		}
	
		//le indicamos el valor que queremos haya en volumen 0-> no hay sonido 1-> volumen maximo 
		audioSource.volume = GestorPrincipal.volumen;
		
		//boton para reiniciar el juego
		if(GUI.Button(new Rect(Screen.width -302, 170, 256, 64), "Reiniciar", botonRecargarSkin)){
			GestorPrincipal.sonido = Resources.Load("Sounds/boton02") as AudioClip;
			this.audioSource.PlayOneShot(GestorPrincipal.sonido);
			// Restarting re-runs Start on the same fields; the grid and records are rebuilt, but
			// aAuxiliarPalabrasSopa is only overwritten by index, never cleared.
			Start();
		}
		GUILayout.BeginArea(new Rect(80, 140, 600, 600));
		this.PintarTablero();
		GUILayout.EndArea();
		
		GUILayout.BeginArea(new Rect(700, 170, 200, 590));
		this.PintarPalabras();
		GUILayout.EndArea();
		
		// este sería el punto A que iba definido y antes de todo todavia no era 0
		Vector3 pointA = this.pointA;
		//vector aux dentro de las coordenadas del screen todo lo demás está en el GUILayout que me vale para crear estos elementos ya que la clase vector no me sirve para crear elementos gui
		Vector2 pointB = Event.current.mousePosition;
		
		//otro switch de clics para cuando haga 2 clics por load las letras así creo la recta
		if ( nclic > 0 && pointA != new Vector3(0,0,0) )
		{ 
		  // pointA is relative to the board area, so the area origin (80, 140) is added; pointB is
		  // already in screen space.
		  DrawLine.Draw(pointA+new Vector3(80,140,0), pointB,color, width);//posición del punto A de inicio de la recta, posición del punto B será la posición del mouse, el color y la anchura definida
		}
		
		//comprobar
		if (nclic == 2)
		{
		  // nclic is reset before the check starts, so the next click begins a new selection while
		  // Comprobar waits.
		  nclic = 0;
		  //corrutina viene bien por si no ha acertado se pueda eliminar la recta no sé si me explico 
		  StartCoroutine (Comprobar());
		}
	 
	    //recorremos las palabras para pintarlas las acertadas (si coincide la referencia) y en distinto color 
		for(int i=0;i<aPalabrasSopa.length;i++)
			if(aX1Y1X2Y2[i,0]+aX1Y1X2Y2[i,1]+aX1Y1X2Y2[i,2]+aX1Y1X2Y2[i,3]!=0)
				DrawLine.Draw(new Vector3(aX1Y1X2Y2[i,0]*36+21, (aX1Y1X2Y2[i,1]+1)*36+12, 10)+new Vector3(80,140,0),new Vector3(aX1Y1X2Y2[i,2]*36+21, (aX1Y1X2Y2[i,3]+1)*36+12, 10)+new Vector3(80,140,0),aColores[i],width);
	}
	
	///<summary>
	/// Metodo Comprobar: forma la palabra entre las dos letras pinchadas y comprueba si es una de las buscadas
	///</summary>
	///
	/// Aqui no hay que hacer nada si has acertado es porque ya has colocado las letras de la forma correcta así que solo pintas la linea
	/// y a otra cosa no se hace nada.
	/// 
	/// Si no haz acertado y llegas aqui y has cliquado en dos letras  
	/// 
	/// Como significa esto la funcion?(toda la pescadilla)
	/// x2 e y2 coordenadas en las cuales se pincha la segunda que debería ser la última de una palabra en el tablero
	/// x1 e y1 coordenadas en la que se ha pinchado hace inicio de la palabra en el tablero
	/// 
	/// 		En aX1Y1X2Y2 están todas las coordenadas de todas las palabras acertadas así que si las metemos
	/// determinamos si hemos hecho una recta y puede estar bien en las dos posibilidades que son iguales
	/// en vertical u horizontal o entrar en las posiciones teniendo en cuenta que A y B pueden girar es decir A X1,Y1 puede estar arriba o abajo a la derecha o izquierda... y viceversa

	
 	public IEnumerator Comprobar()
	{
		
		string componerPalabra = string.Empty;
		bool esta = false;
		//comprobamos que si este x entre los dos puntos y haya acertado
		int i;
		// count is not reset between directions, so later checks resume the list scan where the
		// earlier one stopped.
		int count=0;
		
		//H-->comprobar que las letras estén entre los dos puntos en sentido horizontal
		if(y1==y2)
		{
			if(x1<=x2)
			{
				for(i=x1;i<=x2;i++) 
				{
					// The grid is read as [row, column] here, with y as row, matching how
					// PintarTablero stores clicks.
					componerPalabra += aTablero[y1,i].letra;
				}
			}
			else
			{
				// Reverse selection reads from x1 down to x2, so words are matched in click order;
				// e.g. x1=5, x2=2 reads columns 5,4,3,2.
				for(i=0;x2<=x1-i;i++) 
				{
					componerPalabra += aTablero[y1,x1-i].letra;
				}
			}
			
			//recorremos todo el array y si la palabra que formamos está acepta y la ponemos ya sabiendo por la i 
			while(count < aAuxiliarPalabrasSopa.length && !esta)
			{
				if(aAuxiliarPalabrasSopa[count].Equals(componerPalabra))
				{
					// Removing the word stops it being found twice and drops it from the list on
					// screen.
					aAuxiliarPalabrasSopa.RemoveAt(count);
					esta = true;
				}
				count++;
			}
		}
		
		// Only the horizontal check has no reset of its own; this clears it before the vertical
		// one.
		componerPalabra=string.Empty;

		//V->comprobar que las letras estén entre los dos puntos en sentido vertical
		if(x1==x2)
		{
			if(y1<=y2)
			{
				for(i=y1;i<=y2;i++)
				{
					componerPalabra += aTablero[i,x1].letra;
				}
			}
			else
			{
				for(i=0;y2<=y1-i;i++)
				{
					componerPalabra += aTablero[y1-i,x1].letra;
				}
			}
			
			//recorremos todo el array y si la palabra que formamos está acepta y la ponemos ya sabiendo por la i
			while(count<aAuxiliarPalabrasSopa.length && !esta)
			{
				if(aAuxiliarPalabrasSopa[count].Equals(componerPalabra))
				{
					aAuxiliarPalabrasSopa.RemoveAt(count);
					esta = true;
				}
				count++;
			}
		}
		
		//D1 --->comprobar que las letras estén entre los dos puntos en sentido diagonal hacia la derecha
		if(x1-x2==y1-y2)
		{
			if(x1<=x2)
			{
				for(i=0;x1+i<=x2;i++) 
				{
					componerPalabra += aTablero[y1+i,x1+i].letra;
				}
			}
			else
			{
				for(i=0;x2<=x1-i;i++) 
				{
					componerPalabra += aTablero[y1-i,x1-i].letra;
				}
			}
			
			//recorremos todo el array y si la palabra que formamos está acepta y la ponemos ya sabiendo por la i
			while(count<aAuxiliarPalabrasSopa.length && !esta)
			{
				if(aAuxiliarPalabrasSopa[count].Equals(componerPalabra))
				{
					aAuxiliarPalabrasSopa.RemoveAt(count);
					esta = true;
				}
				count++;
			}
		}
		
		//D2 ---> comprobar que las letras estén entre los dos puntos en sentido diagonal hacia la izquierda
		if(x1-x2==y2-y1)
		{
			if(x1<=x2)
			{
				for(i=0;x1+i<=x2;i++) 
				{
					componerPalabra += aTablero[y1-i,x1+i].letra;
				}
			}
			else
			{
				for(i=0;x2<=x1-i;i++) 
				{
					componerPalabra += aTablero[y1+i,x1-i].letra;
				}
			}
			
			//recorremos todo el array y si la palabra que formamos está acepta y la ponemos ya sabiendo por la i
			while(count<aAuxiliarPalabrasSopa.length && !esta)
			{
				if(aAuxiliarPalabrasSopa[count].Equals(componerPalabra))
				{
					aAuxiliarPalabrasSopa.RemoveAt(count);
					esta = true;
				}
				count++;
			}
		}
		
		// posLinea keeps growing for each found word, and only resets in Start.
		if(esta){
			//anotamos las coordenadas inicio y fin de la palabra y un color aleatorio para ponerlo en pantalla."pintamos la palabra":)
			aX1Y1X2Y2[posLinea,0]=x1;
			aX1Y1X2Y2[posLinea,1]=y1;
			aX1Y1X2Y2[posLinea,2]=x2;
			aX1Y1X2Y2[posLinea,3]=y2;
			aColores[posLinea]=new Vector4 (UnityEngine.Random.Range(0.0f,1.0f),UnityEngine.Random.Range(0.0f,1.0f),UnityEngine.Random.Range(0.0f,1.0f),0.3f);
			posLinea++;
			
			//descontamos la palabra del numero de palabras de este nivel.
			nPalabras--;
			
			//sonido genérico
			yield return new WaitForSeconds(GestorPrincipal.tiempoYield);
			// nPalabras reaching 0 means every word has been found, which plays the completion
			// sound instead.
			if (this.nPalabras > 0)  GestorPrincipal.sonido = Resources.Load("Sounds/acierto") as AudioClip;  
			else GestorPrincipal.sonido = Resources.Load("Sounds/exito-total02") as AudioClip;
			this.audioSource.PlayOneShot(GestorPrincipal.sonido);
		}
	}
	///<summary>
	/// Metodo para ver si la palabra entra teniendo en cuenta que no se salga del marco donde se crea
	/// si sobre alguna palabra ya está mas de lo posible y si va sobre una letra y es igual perfecto y seguimos comprobando
	///</summary>
	///
	/// Comprobacion de donde empiezo, la orientacion y el sentido de esta 
	/// y recorro las posiciones si meto la pabra a mano hueco y si hay alguna
	/// letra diferente por lo que sea que me salgo del for que tiene una condicion
	/// que es que cuando este a false automaticamente me salgo de el.
	public virtual bool VerSiEntra(string palabra){
		bool si = false;
		int i = 0;
		bool todoIgual = false;
		while (true) {
			// Each outer pass draws a new direction, then keeps drawing start cells until the word
			// fits the board; only a letter clash draws a new direction.
			orientacion = (int)aOrientacion[UnityEngine.Random.Range (0, 4)];
			sentido = (int)aSentido [UnityEngine.Random.Range (0, 6)];

			// comprueba que la palabra queda dentro del marco
			while (true) {                               // esto es como si 15-palabra.length > x de la x random será positivo y todo estará dentro
				cX = UnityEngine.Random.Range (0, cols); //num aleatorio entre 0-15 por ejemplo podria estr en el 14 y si la palabra es de dos letras se saldriá del recuadro si sigue por ahí
				cY = UnityEngine.Random.Range (0, rows); //lo mismo con la y
			
				switch (orientacion) {
				case 0://sentido horizontal
				if (sentido == 0) {
						// Strict < leaves at least one cell spare: with longitud 5 on 15 columns,
						// cX stays at 9 or less.
						si = (cX + longitud) < cols;
					} else {
						si = (cX - longitud) >= 0;
					}
					break;
				case 1://sentido vertical
				if (sentido == 0) {
						si = (cY + longitud) < rows;
					} else {
						si = (cY - longitud) >= 0;
					}
					break;
				case 2://sentido diagonal derecha
				if (sentido == 0) {
						si = (cX + longitud) < cols && (cY + longitud) < rows;
					} else {
						si = (cX - longitud) >= 0 && (cY - longitud) >= 0;
					}
				break;
				case 3://sentido diagonal izquierda
				if (sentido == 0) {
						si = (cX + longitud) < cols && (cY - longitud) >= 0;
					} else {
						si = (cX - longitud) >= 0 && (cY + longitud) < rows;
					}
				break;
				default:
					break;
				}

				if (si) {
					break;
				}//comprobando
			}
			
			i = 0;
			todoIgual = true;
			// Cells may be shared only when they already hold the same letter, so words can cross.
			while (todoIgual && i < this.longitud) {
				switch (orientacion) 
				{
				case 0://sentido horizontal
					if (sentido == 0) // si es el sentido normal hacia la derecha
					{//longitu de la palabra determinada + la x rdn que si estamos en la 15 nunca se saldrá puede estar pegao al final y si la letra a cambiar constituida por letra
						// Placement indexes the grid as [x, y] while Comprobar and PintarTablero
						// read [row, column], so placed words appear transposed on screen.
						letra = aTablero[cX + i,cY].letra;
						todoIgual = (letra.Equals("-") || letra.Equals(string.Empty +palabra[i]));
					} else {
						letra = aTablero[cX - i,cY].letra;
						todoIgual = (letra.Equals("-") || letra.Equals(string.Empty +palabra[i]));
					}
					break;
				
				case 1://sentido vertical
					if (sentido == 0) { // si es el sentido normal hacia arriba
						letra = aTablero[cX ,cY + i].letra;
						todoIgual = (letra.Equals("-") || letra.Equals(string.Empty +palabra[i]));
					} else {
						letra = aTablero[cX ,cY - i].letra;
						todoIgual = (letra.Equals("-") || letra.Equals(string.Empty +palabra[i]));
					}
					break;

				case 2://sentido diagonal derecha
					if (sentido == 0) {// si es el sentido normal hacia arriba y derecha
						letra = aTablero[cX + i,cY + i].letra;
						todoIgual = (letra.Equals("-") || letra.Equals(string.Empty +palabra[i]));
					} else {
						letra = aTablero[cX - i,cY - i].letra;
						todoIgual = (letra.Equals("-") || letra.Equals(string.Empty +palabra[i]));
					}
					break;

				case 3://sentido diagonal izquierda
					if (sentido == 0) {// si es el sentido normal hacia arriba y izquierda
						letra = aTablero[cX + i,cY - i].letra;
						todoIgual = (letra.Equals("-") || letra.Equals(string.Empty +palabra[i]));
					} else {
						letra = aTablero[cX - i,cY + i].letra;
						todoIgual = (letra.Equals("-") || letra.Equals(string.Empty +palabra[i]));
					}
					break;

				default:
					break;
				}
				i++;
			}//Fin comprobar

			if (todoIgual){break;}
	}
		
	return (todoIgual);
}

	///<summary>
	/// Carga de la palabra segun el desplazamiento 
	///</summary>
	/// Mientras que existan letras por recorrer en la palabra_introducirla en el tablero_ usando la longitud de la palabra a introduir
	public virtual void CargarPalabra(string palabra){
		for(int i=0;i<longitud;i++)//Cargar
		{
				switch(orientacion)
				{
					case 0:
						if (sentido==0) this.aTablero[cX + i,cY].letra=string.Empty+palabra[i];
						else this.aTablero[cX - i,cY].letra=string.Empty+palabra[i];
						break;
					case 1:
						if (sentido==0) this.aTablero[cX,cY + i].letra=string.Empty+palabra[i];
						else this.aTablero[cX,cY - i].letra=string.Empty+palabra[i];
						break;
					case 2:
						if (sentido==0) this.aTablero[cX + i,cY+i].letra=string.Empty+palabra[i];
						else this.aTablero[cX - i,cY-i].letra=string.Empty+palabra[i];
						break;
					case 3:
						if (sentido==0) this.aTablero[cX + i,cY-i].letra=string.Empty+palabra[i];
						else this.aTablero[cX - i,cY+i].letra=string.Empty+palabra[i];
						break;
					default:
						break;
				}
		}
	}
	///<summary>
	/// Rellenar letras de palabras Tablero si hay alguna sin letra aleatoria le pone la letra 
	///</summary>
	public virtual void RellenarLetras()
	{	string letraAux=null;
		for(int i=0;i<cols;i++){
			for(int j=0;j<rows;j++){
				letraAux=(string)aAbecedario[UnityEngine.Random.Range(0,aAbecedario.length)];
			  	// Only cells still holding "-" are filled; a letter is drawn for every cell either
			  	// way.
			  	if(aTablero[i,j].letra=="-") aTablero[i,j].letra=letraAux;
			}
		}	
	}
	
	///<summary>
	/// Pintar el tablero con un boton por cada letra
	///</summary>
	public virtual void PintarTablero(){
		
		GUILayout.BeginVertical();
		GUILayout.FlexibleSpace();
		for(int i=0;i<cols;i++){
			GUILayout.BeginHorizontal();
			for(int j=0;j<rows;j++){
				// The grid is drawn row by row with i as row and j as column, 40 px buttons.
				if (GUILayout.Button(aTablero[i,j].letra,(GUIStyle)aTablero[i,j].botonSkin,GUILayout.Width(40), GUILayout.Height(40))) {
					GestorPrincipal.sonido = Resources.Load("Sounds/boton02") as AudioClip;
					this.audioSource.PlayOneShot(GestorPrincipal.sonido);
					// The first click sets the start cell and the second the end; pointA follows
					// the latest click.
					this.nclic++;
					if (nclic == 1)
					{//guardamos la x y y de la posicion del click
						this.x1 = j;
						this.y1 = i;
					}
	
					else
					{//guardamos la x y y de la posición del click
						this.x2 = j;
						this.y2 = i;
					}
					this.pointA = new Vector3(j*36+21,(i+1)*36+12,10); //Se coloca la coordenada inicial Desde la mitad del cuadrado ej.J*36=x mitad
				}
			 
			  }	
		  GUILayout.EndHorizontal();
		}
		GUILayout.FlexibleSpace();
		GUILayout.EndVertical();
	}
	
	///<summary>
	/// Pintar lista palabras que quedan por buscar
	///</summary>
	public virtual void PintarPalabras(){
		GUILayout.BeginVertical();
		for(int i=0;i<aAuxiliarPalabrasSopa.length;i++) 
			GUILayout.Label(aAuxiliarPalabrasSopa[i].ToString(),labelSkin,GUILayout.Width(100),GUILayout.Height(30));
		GUILayout.EndVertical();
	}
}

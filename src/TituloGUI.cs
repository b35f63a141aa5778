/*
 * Draws one skinned, horizontally centered button each GUI pass that loads the "game" scene when
 * pressed.
 */
using UnityEngine;

[System.Serializable]
public class TituloGUI : MonoBehaviour {
	public GUISkin customSkin;
	
	// Use this for initialization
	public void Start () {
	
	}
	
	public void OnGUI()
	{
		GUI.skin = customSkin;
		
		int width = 400;
		int height = 50;
		
		float posX = Screen.width *0.5f;
		// Half the width off the screen midpoint centers it: 1024 wide gives x 312.
		float offset = width*0.5f;
		
		//Mostrar boton de jugar
		if(GUI.Button(new Rect(posX - offset, 560, width, height), "Jugar")){
			Application.LoadLevel("game");
		}
	}
}

/*
 * Builds a 4x4 set of sprite pieces, shuffles them and lays them out as a grid. Start creates the
 * pieces in order, RepartirBaraja moves them into a random order, and Start then positions each
 * piece by its shuffled index.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class PuzzleGameSprite : MonoBehaviour
{
    private int cols;

    private int rows;

    private int cardW;

    private int cardH;

    private Array aBarajaOrdenada;

    private Array aBarajaRepartida;

    public GameObject prefabPieza;

    public GUIStyle botonVolverSkin;

    public PuzzleGameSprite()
    {
        cols = 4;
        rows = 4;
        cardW = 100;
        cardH = 100;
    }

    public virtual void Start()
    {
        Pieza pieza = null;
        aBarajaOrdenada = new Array(new object[cols * rows]);
        aBarajaRepartida = new Array(new object[cols * rows]);
        int num = 0;
        int num2;
        int num3;
        for (num2 = 0; num2 < cols; num2++)
        {
            for (num3 = 0; num3 < rows; num3++)
            {
                // Sprite resource names append the outer and then the inner loop index to a fixed
                // prefix, so indexes 1 and 2 load the name ending in 12.
                pieza = new Pieza("franzmarc" + num2 + num3, prefabPieza);
                aBarajaOrdenada[num] = pieza;
                num++;
            }
        }
        RepartirBaraja();
        
       
        
        num = 0;
        for (num2 = 0; num2 < cols; num2++)
        {
            for (num3 = 0; num3 < rows; num3++)
            {
                pieza = (Pieza)aBarajaRepartida[num];
                // Pieces sit 1.9 units apart: the inner index gives x from -8 to -2.3 and the
                // outer index gives y from -2.8 to 2.9.
                pieza.setPosiPosj(1.9f * num3 - 8, 1.9f * num2 - 2.8f);
                num++;
            }
        }
    }

    public virtual void OnGUI()
    {
        if (GUI.Button(new Rect(Screen.width - 302, 30, 256, 64), "Volver", botonVolverSkin))
        {
            Application.LoadLevel("seleccionJuego");
        }
    }

    /// <summary>
    /// Each pass takes a random remaining piece and removes it from the ordered array, giving a
    /// shuffle without repeats that leaves aBarajaOrdenada empty.
    /// </summary>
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
}

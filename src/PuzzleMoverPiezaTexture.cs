using System;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// Drag-and-drop piece for the texture board; it frees the grid cell that it holds on pick-up and
/// claims the cell under it on release.
/// </summary>
[Serializable]
public class PuzzleMoverPiezaTexture : MonoBehaviour
{
    private int posX;
    private int posY;
    private float offsetX;
    private float offsetY;
    private AudioSource audioSource;

    public virtual void OnMouseDown()
    {
        // While the puzzle clock is stopped, pieces can neither be picked up nor moved.
        if (!PuzzleGameTexture.relojEstaParado)
        {
            audioSource = ((Component)this).GetComponent<AudioSource>();
            audioSource.volume = GestorPrincipal.volumen;
            audioSource.Play();
            posX = CoincideCoordenadaX(((Component)this).transform.position.x);
            posY = CoincideCoordenadaY(((Component)this).transform.position.y);
            // Lifting a piece off the grid cell that it holds marks that cell free again with the
            // same string that OnMouseUp tests for, so another piece can drop there.
            if (posX > (-1) && posY > (-1) && PuzzleGameTexture.aBarajaResuelta[posY, posX] ==
                ((UnityEngine.Object)((GUITexture)((Component)this).GetComponent(typeof(GUITexture))).texture).ToString())
                PuzzleGameTexture.aBarajaResuelta[posY, posX] = "zz (UnityEngine.Texture2D)";
            // Positions are in normalised screen units, so the offset keeps the grab point under
            // the cursor and the piece does not jump to its corner.
            offsetX = (((Component)this).transform.position.x -
                       (Input.mousePosition.x / (float)Screen.width));
            offsetY = (((Component)this).transform.position.y -
                       (Input.mousePosition.y / (float)Screen.height));
            var nuevaX = (float)Input.mousePosition.x / (float)Screen.width + offsetX;
            var posicionX = ((Component)this).transform.position;
            posicionX.x = nuevaX;
            ((Component)this).transform.position = posicionX;
            var nuevaY = (float)Input.mousePosition.y / (float)Screen.height + offsetY;
            var posicionY = ((Component)this).transform.position;
            posicionY.y = nuevaY;
            ((Component)this).transform.position = posicionY;
            // Depth 11 while dragging and 10 once placed, so the piece in hand is kept at a
            // different depth from the pieces already on the grid.
            var profundidad = (float)11;
            var posicionZ = ((Component)this).transform.position;
            posicionZ.z = profundidad;
            ((Component)this).transform.position = posicionZ;
        }
    }
    public virtual void OnMouseDrag()
    {
        if (!PuzzleGameTexture.relojEstaParado)
        {
            var nuevaX = (float)Input.mousePosition.x / (float)Screen.width + offsetX;
            var posicionX = ((Component)this).transform.position;
            posicionX.x = nuevaX;
            ((Component)this).transform.position = posicionX;
            var nuevaY = (float)Input.mousePosition.y / (float)Screen.height + offsetY;
            var posicionY = ((Component)this).transform.position;
            posicionY.y = nuevaY;
            ((Component)this).transform.position = posicionY;
            var profundidad = (float)11;
            var posicionZ = ((Component)this).transform.position;
            posicionZ.z = profundidad;
            ((Component)this).transform.position = posicionZ;
            // Clamps the dragged piece to x 0.03 to 0.97 and y 0.05 to 0.8 of the screen.
            if (!((((Component)this).transform.position.x >= 0.03f)))
            {
                var limite = 0.03f;
                var posicionLimitada = ((Component)this).transform.position;
                posicionLimitada.x = limite;
                ((Component)this).transform.position = posicionLimitada;
            }

            if (!((((Component)this).transform.position.x <= 0.97f)))
            {
                var limite = 0.97f;
                var posicionLimitada = ((Component)this).transform.position;
                posicionLimitada.x = limite;
                ((Component)this).transform.position = posicionLimitada;
            }

            if (!((((Component)this).transform.position.y >= 0.05f)))
            {
                var limite = 0.05f;
                var posicionLimitada = ((Component)this).transform.position;
                posicionLimitada.y = limite;
                ((Component)this).transform.position = posicionLimitada;
            }

            if (!((((Component)this).transform.position.y <= 0.8f)))
            {
                var limite = 0.8f;
                var posicionLimitada = ((Component)this).transform.position;
                posicionLimitada.y = limite;
                ((Component)this).transform.position = posicionLimitada;
            }
        }
    }
    /// <summary>
    /// Unlike OnMouseDown, this runs even with the clock stopped and does not set the volume before
    /// playing.
    /// </summary>
    public virtual void OnMouseUp()
    {
        audioSource = ((Component)this).GetComponent<AudioSource>();
        audioSource.Play();
        posX = CoincideCoordenadaX(((Component)this).transform.position.x);
        posY = CoincideCoordenadaY(((Component)this).transform.position.y);
        // The piece snaps only onto a cell still marked free; otherwise it stays where it was
        // dropped and claims no cell.
        if (posX > (-1) && posY > (-1) &&
            PuzzleGameTexture.aBarajaResuelta[posY, posX] == "zz (UnityEngine.Texture2D)")
        {
            var profundidad = (float)10;
            var posicionZ = ((Component)this).transform.position;
            posicionZ.z = profundidad;
            ((Component)this).transform.position = posicionZ;
            var coordenadaX = GestorPrincipal.aCoordenadasX9x9[posX];
            var posicionX = ((Component)this).transform.position;
            posicionX.x = (float)coordenadaX;
            ((Component)this).transform.position = posicionX;
            // The Y table is read one entry ahead of the row index, matching the off-by-one used
            // in CoincideCoordenadaY.
            var coordenadaY = GestorPrincipal.aCoordenadasY9x9[posY + 1];
            var posicionY = ((Component)this).transform.position;
            posicionY.y = (float)coordenadaY;
            ((Component)this).transform.position = posicionY;
            // The cell then holds this piece's texture name, which makes it no longer free.
            PuzzleGameTexture.aBarajaResuelta[posY, posX] =
                ((UnityEngine.Object)((GUITexture)((Component)this).GetComponent(typeof(GUITexture)))
                    .texture).ToString();
        }
    }
    /// <summary>
    /// Returns the column whose band contains cX, or -1 when cX is outside every band. Bands are
    /// shifted 0.025 left of each table coordinate, and values are scaled by 10^7 to integers so
    /// that the comparison is integer-based. For example, entries 0.1 and 0.2 give the band from
    /// 0.075 up to but not including 0.175. The last table entry only closes the final band, so the
    /// results run from 0 to length-2.
    /// </summary>
    public virtual int CoincideCoordenadaX(float cX)
    {
        var resultado = (-1);
        var indice = 0;
        var coordActual = (float)0;
        var coordSiguiente = (float)0;
        var limiteInferior = 0;
        var limiteSuperior = 0;
        var coordenada = 0;
        coordenada = ((int)(cX * 10000000));
        for (indice = 0; indice < GestorPrincipal.aCoordenadasX9x9.length - 1; indice++)
        {
            coordActual = (float)GestorPrincipal.aCoordenadasX9x9[indice];
            coordSiguiente = (float)GestorPrincipal.aCoordenadasX9x9[indice + 1];
            limiteInferior = ((int)((coordActual - 0.025f) * 10000000));
            limiteSuperior = ((int)((coordSiguiente - 0.025f) * 10000000));
            if (coordenada >= limiteInferior && coordenada < limiteSuperior)
                resultado = indice;
        }

        return resultado;
    }
    /// <summary>
    /// Same as CoincideCoordenadaX but on the Y table, with bands shifted 0.04 upward.
    /// </summary>
    public virtual int CoincideCoordenadaY(float cY)
    {
        var resultado = (-1);
        var indice = 0;
        var coordActual = (float)0;
        var coordSiguiente = (float)0;
        var limiteInferior = 0;
        var limiteSuperior = 0;
        var coordenada = 0;
        coordenada = ((int)(cY * 10000000));
        for (indice = 0; indice < GestorPrincipal.aCoordenadasY9x9.length - 1; indice++)
        {
            coordActual = (float)GestorPrincipal.aCoordenadasY9x9[indice];
            coordSiguiente = (float)GestorPrincipal.aCoordenadasY9x9[indice + 1];
            limiteInferior = ((int)((coordActual + 0.04f) * 10000000));
            limiteSuperior = ((int)((coordSiguiente + 0.04f) * 10000000));
            if (coordenada >= limiteInferior && coordenada < limiteSuperior)
                resultado = indice;
        }

        return resultado;
    }
}

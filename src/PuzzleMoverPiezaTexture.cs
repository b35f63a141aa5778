/*
 * A GUITexture piece follows the mouse in screen-fraction units while
 * PuzzleGameTexture.relojEstaParado is false. It maps its position to grid indices through
 * CoincideCoordenadaX and CoincideCoordenadaY, which read the GestorPrincipal.aCoordenadasX9x9 and
 * aCoordenadasY9x9 tables. Cell occupancy lives in the shared PuzzleGameTexture.aBarajaResuelta
 * array, indexed [row, column] and holding texture ToString names. Press must come before drag and
 * release, because the drag reuses the offsets taken on press and the release plays with the
 * volume set there.
 */
using System;
using UnityEngine;

/// <summary>
/// Drag-and-drop piece for the texture board; it frees the grid cell that it holds on pick-up and
/// claims the cell under it on release.
/// </summary>
[Serializable]
public class PuzzleMoverPiezaTexture : MonoBehaviour
{
    private int posX;
    private int posY;
    /// <summary>
    /// Distance from the mouse to the piece in screen fractions, taken on press so the piece keeps
    /// its grip point instead of jumping to the cursor.
    /// </summary>
    private float offsetX;
    private float offsetY;
    private AudioSource audioSource;

    public virtual void OnMouseDown()
    {
        if (!PuzzleGameTexture.relojEstaParado)
        {
            audioSource = GetComponent<AudioSource>();
            audioSource.volume = GestorPrincipal.volumen;
            audioSource.Play();
            posX = CoincideCoordenadaX(transform.position.x);
            posY = CoincideCoordenadaY(transform.position.y);
            // Lifting a piece off the grid cell that it holds marks that cell free again with the
            // same string that OnMouseUp tests for, so another piece can drop there.
            if (posX > -1 && posY > -1 && PuzzleGameTexture.aBarajaResuelta[posY, posX] ==
                ((GUITexture)GetComponent(typeof(GUITexture))).texture.ToString())
                PuzzleGameTexture.aBarajaResuelta[posY, posX] = "zz (UnityEngine.Texture2D)";
            // Dividing by the screen size turns pixels into the 0 to 1 units of the transform.
            // With the mouse at x 640 of 1280 (0.5) and the piece at 0.6, offsetX is 0.1.
            offsetX = transform.position.x - Input.mousePosition.x / Screen.width;
            offsetY = transform.position.y - Input.mousePosition.y / Screen.height;
            var posicion = transform.position;
            posicion.x = Input.mousePosition.x / Screen.width + offsetX;
            posicion.y = Input.mousePosition.y / Screen.height + offsetY;
            // z 11 while held, against 10 for a dropped piece, keeps held and placed pieces on
            // separate layers.
            posicion.z = 11;
            transform.position = posicion;
        }
    }
    public virtual void OnMouseDrag()
    {
        if (!PuzzleGameTexture.relojEstaParado)
        {
            var posicion = transform.position;
            posicion.x = Input.mousePosition.x / Screen.width + offsetX;
            posicion.y = Input.mousePosition.y / Screen.height + offsetY;
            posicion.z = 11;
            transform.position = posicion;
            // The four clamps hold x in 0.03 to 0.97 and y in 0.05 to 0.8, so a drag to x 1.2
            // leaves the piece at 0.97.
            if (!(transform.position.x >= 0.03f))
            {
                var posicionLimitada = transform.position;
                posicionLimitada.x = 0.03f;
                transform.position = posicionLimitada;
            }

            if (!(transform.position.x <= 0.97f))
            {
                var posicionLimitada = transform.position;
                posicionLimitada.x = 0.97f;
                transform.position = posicionLimitada;
            }

            if (!(transform.position.y >= 0.05f))
            {
                var posicionLimitada = transform.position;
                posicionLimitada.y = 0.05f;
                transform.position = posicionLimitada;
            }

            if (!(transform.position.y <= 0.8f))
            {
                var posicionLimitada = transform.position;
                posicionLimitada.y = 0.8f;
                transform.position = posicionLimitada;
            }
        }
    }
    public virtual void OnMouseUp()
    {
        audioSource = GetComponent<AudioSource>();
        audioSource.Play();
        posX = CoincideCoordenadaX(transform.position.x);
        posY = CoincideCoordenadaY(transform.position.y);
        // A drop outside the grid or on a taken cell leaves the piece where it was released, with
        // no cell claimed.
        if (posX > -1 && posY > -1 &&
            PuzzleGameTexture.aBarajaResuelta[posY, posX] == "zz (UnityEngine.Texture2D)")
        {
            var posicion = transform.position;
            posicion.z = 10;
            posicion.x = (float)GestorPrincipal.aCoordenadasX9x9[posX];
            // The x coordinate comes from table entry posX, but y comes from entry posY + 1.
            posicion.y = (float)GestorPrincipal.aCoordenadasY9x9[posY + 1];
            transform.position = posicion;
            PuzzleGameTexture.aBarajaResuelta[posY, posX] =
                ((GUITexture)GetComponent(typeof(GUITexture))).texture.ToString();
        }
    }
    /// <summary>
    /// Scales the position and the bounds to integers of 1e-7 and tests each half-open band [x[i] -
    /// 0.025, x[i+1] - 0.025). The last band that matches wins, and no match gives -1. Only the
    /// first length - 1 entries can be returned. With entries 0.1 and 0.2, a position of 0.15 falls
    /// in 0.075 to 0.175 and gives 0.
    /// </summary>
    public virtual int CoincideCoordenadaX(float cX)
    {
        var resultado = -1;
        var coordenada = (int)(cX * 10000000);
        for (var indice = 0; indice < GestorPrincipal.aCoordenadasX9x9.length - 1; indice++)
        {
            var coordActual = (float)GestorPrincipal.aCoordenadasX9x9[indice];
            var coordSiguiente = (float)GestorPrincipal.aCoordenadasX9x9[indice + 1];
            var limiteInferior = (int)((coordActual - 0.025f) * 10000000);
            var limiteSuperior = (int)((coordSiguiente - 0.025f) * 10000000);
            if (coordenada >= limiteInferior && coordenada < limiteSuperior)
                resultado = indice;
        }

        return resultado;
    }
    /// <summary>
    /// Uses the same band test as CoincideCoordenadaX, but each band is shifted up by 0.04 instead
    /// of down by 0.025.
    /// </summary>
    public virtual int CoincideCoordenadaY(float cY)
    {
        var resultado = -1;
        var coordenada = (int)(cY * 10000000);
        for (var indice = 0; indice < GestorPrincipal.aCoordenadasY9x9.length - 1; indice++)
        {
            var coordActual = (float)GestorPrincipal.aCoordenadasY9x9[indice];
            var coordSiguiente = (float)GestorPrincipal.aCoordenadasY9x9[indice + 1];
            var limiteInferior = (int)((coordActual + 0.04f) * 10000000);
            var limiteSuperior = (int)((coordSiguiente + 0.04f) * 10000000);
            if (coordenada >= limiteInferior && coordenada < limiteSuperior)
                resultado = indice;
        }

        return resultado;
    }
}

/*
 * Clicking this object plays its sound at the shared volume, waits GestorPrincipal.tiempoYield
 * seconds, then loads the gamePuzzleTexture scene.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class PuzzleSeleccionPulsado : MonoBehaviour
{
    public AudioSource audioSource;

    public virtual IEnumerator OnMouseUpAsButton()
    {
        audioSource = ((Component)this).GetComponent<AudioSource>();
        audioSource.volume = GestorPrincipal.volumen;
        audioSource.Play();
        yield return new WaitForSeconds(GestorPrincipal.tiempoYield);
        Application.LoadLevel("gamePuzzleTexture");
    }
}

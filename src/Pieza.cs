/*
 * Creates one puzzle piece by cloning a prefab and putting a sprite, loaded from Resources by
 * name, into the clone's SpriteRenderer; the setters then move that clone directly and record
 * whether it is placed.
 */
using UnityEngine;

[System.Serializable]
public class Pieza
{
    public GameObject pieza;

    public bool estaColocada;

    public float posi;

    public float posj;

    public Pieza(string img, GameObject prefabPieza)
    {
        pieza = (GameObject) Object.Instantiate(prefabPieza);
        ((SpriteRenderer) pieza.GetComponent(typeof(SpriteRenderer))).sprite = (Sprite) Resources.Load(img, typeof(Sprite));
    }

    public virtual void setPosiPosj(Vector3 v3)
    {
        pieza.transform.position = v3;
    }

    /// <summary>
    /// Fixes z at 0, so a piece moved this way sits on the z=0 plane.
    /// </summary>
    public virtual void setPosiPosj(float pi, float pj)
    {
        pieza.transform.position = new Vector3(pi, pj, 0);
    }

    public virtual void setEstaColocada(bool colocado)
    {
        estaColocada = colocado;
    }
}

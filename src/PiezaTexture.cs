/*
 * Creates a puzzle piece by cloning a prefab and putting a texture, loaded from Resources, into
 * the clone's GUITexture; it keeps the resource name so getNombre can return it and moves the
 * clone with z fixed at 10.
 */
using UnityEngine;

[System.Serializable]
public class PiezaTexture
{
    public GameObject pieza;

    public bool estaColocada;

    public string img;

    public PiezaTexture(string img, GameObject prefabPieza)
    {
        pieza = (GameObject) Object.Instantiate(prefabPieza);
        this.img = img;
        ((GUITexture) pieza.GetComponent(typeof(GUITexture))).texture = (Texture) Resources.Load(img);
    }

    public virtual void setPosiPosj(float pi, float pj)
    {
        pieza.transform.position = new Vector3(pi, pj, 10);
    }

    public virtual void setEstaColocada(bool colocado)
    {
        estaColocada = colocado;
    }

    public virtual string getNombre()
    {
        return img;
    }
}

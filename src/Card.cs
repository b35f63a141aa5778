/*
 * Card holds one tile's image resource name, the grid cell it sits in, and whether that cell is
 * its home.
 */
using System;

[Serializable]
public class Card
{
    public string img;
    public int posi;
    public int posj;
    public bool estaColocada;
    public Card(string miImg)
    {
        img = miImg;
    }
    public virtual void setPosiPosj(int miPosi, int miPosj)
    {
        posi = miPosi;
        posj = miPosj;
    }
    public virtual void setEstaColocada(bool colocado)
    {
        estaColocada = colocado;
    }
}

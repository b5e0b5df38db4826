/*
 * Fits this object's GUITexture inside a cell. dimensiona sets the cell size and riposiziona sets
 * its lower-left corner, so dimensiona has to be called first.
 */
using System;
using UnityEngine;

[Serializable]
public class freccia : MonoBehaviour
{
	public int tipo;

	public int posx;

	public int posy;

	public int x1;

	public int y1;

	public int w2;

	public int h2;

	void Start()
	{
	}

	void Update()
	{
	}

	public void dimensiona(int dimerx, int dimery)
	{
		w2 = dimerx;
		h2 = dimery;
	}

	public void riposiziona(int locx1, int locy1)
	{
		Debug.Log("ripos " + locx1 + " " + locy1);
		GUITexture latexture = (GUITexture)GetComponent("GUITexture");
		x1 = locx1;
		y1 = locy1;
		Rect inset = latexture.pixelInset;
		// The texture fills three quarters of the cell and is inset by an eighth on each side, so
		// an 80x40 cell at 0,0 gives 60x30 at 10,5.
		inset.width = w2 * 3 / 4;
		inset.height = h2 * 3 / 4;
		inset.x = x1 + w2 / 8;
		inset.y = y1 + h2 / 8;
		latexture.pixelInset = inset;
	}
}

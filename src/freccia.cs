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

	/// <summary>
	/// Only stores the cell size; the texture changes on the next riposiziona call.
	/// </summary>
	public void dimensiona(int dimerx, int dimery)
	{
		w2 = dimerx;
		h2 = dimery;
	}

	/// <summary>
	/// Shrinks the arrow to 3/4 of the cell and shifts it by 1/8 on each side so it sits in the
	/// cell centre, e.g. a 64 px cell gives 48 px at offset 8.
	/// </summary>
	public void riposiziona(int locx1, int locy1)
	{
		Debug.Log("ripos " + locx1 + " " + locy1);
		GUITexture val = null;
		val = (GUITexture)GetComponent("GUITexture");
		int num = w2 * 3 / 4;
		Rect pixelInset = val.pixelInset;
		float width = pixelInset.width = num;
		Rect rect = val.pixelInset = pixelInset;
		int num2 = h2 * 3 / 4;
		Rect pixelInset2 = val.pixelInset;
		float height = pixelInset2.height = num2;
		Rect rect2 = val.pixelInset = pixelInset2;
		x1 = locx1;
		y1 = locy1;
		int num3 = x1 + w2 / 8;
		Rect pixelInset3 = val.pixelInset;
		float x = pixelInset3.x = num3;
		Rect rect3 = val.pixelInset = pixelInset3;
		int num4 = y1 + h2 / 8;
		Rect pixelInset4 = val.pixelInset;
		float y = pixelInset4.y = num4;
		Rect rect4 = val.pixelInset = pixelInset4;
	}
}

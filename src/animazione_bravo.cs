/*
 * Grows this object's GUITexture from zero to full screen width, keeping it centred, by raising a
 * scale factor a little every frame. startanim resets the growth to zero and makes the texture
 * visible.
 */
using System;
using UnityEngine;

[Serializable]
public class animazione_bravo : MonoBehaviour
{
	public float MyGUIscale;

	public int myfaseScala;

	private int x1;

	private int x2;

	private int y1;

	private int y2;

	private int w1;

	private int h1;

	private GUITexture latexture;

	void Start()
	{
		latexture = (GUITexture)GetComponent("GUITexture");
		MyGUIscale = 0f;
		riposiziona();
	}

	public void riposiziona()
	{
		w1 = (int)(Screen.width * MyGUIscale);
		// Height is a third of the width, so a 360 px wide texture is 120 px tall.
		h1 = (w1 * 120) / 360;
		x1 = (Screen.width - w1) / 2;
		y1 = (Screen.height - h1) / 2;
		Rect inset = latexture.pixelInset;
		inset.width = w1;
		inset.height = h1;
		inset.x = x1;
		inset.y = y1;
		latexture.pixelInset = inset;
	}

	void Update()
	{
		if (!(MyGUIscale >= 1f))
		{
			// At 0.02 per frame the growth takes about fifty frames, and the last step can leave
			// the scale just past 1.
			MyGUIscale += 0.02f;
			riposiziona();
		}
	}

	public void startanim()
	{
		MyGUIscale = 0f;
		Debug.Log("start scale");
		riposiziona();
		latexture.enabled = true;
	}
}

using System;
using UnityEngine;

/// <summary>
/// Banner that grows from nothing to full screen width over about 50 frames, at 0.02 of the width
/// per frame.
/// </summary>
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
		w1 = (int)((float)Screen.width * MyGUIscale);
		// Height is a third of the width (360:120), and the banner stays centred on the screen.
		h1 = (w1 * 120) / 360;
		x1 = (Screen.width - w1) / 2;
		y1 = (Screen.height - h1) / 2;
		int num = w1;
		Rect pixelInset = latexture.pixelInset;
		float width = pixelInset.width = num;
		Rect rect = latexture.pixelInset = pixelInset;
		int num2 = h1;
		Rect pixelInset2 = latexture.pixelInset;
		float height = pixelInset2.height = num2;
		Rect rect2 = latexture.pixelInset = pixelInset2;
		int num3 = x1;
		Rect pixelInset3 = latexture.pixelInset;
		float x = pixelInset3.x = num3;
		Rect rect3 = latexture.pixelInset = pixelInset3;
		int num4 = y1;
		Rect pixelInset4 = latexture.pixelInset;
		float y = pixelInset4.y = num4;
		Rect rect4 = latexture.pixelInset = pixelInset4;
	}

	void Update()
	{
		// Stops once the scale reaches 1, so the banner stays at full width until startanim resets
		// it.
		if (!(MyGUIscale >= 1f))
		{
			MyGUIscale += 0.02f;
			riposiziona();
		}
	}

	/// <summary>
	/// Restarts the grow animation from zero size and makes the banner visible.
	/// </summary>
	public void startanim()
	{
		MyGUIscale = 0f;
		Debug.Log("start scale");
		riposiziona();
		latexture.enabled = true;
	}
}

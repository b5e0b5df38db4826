/*
 * On start, stretches this object's GUITexture across the full screen width and the middle half of
 * the screen height, starting a quarter of the way up.
 */
using System;
using UnityEngine;

[Serializable]
public class SetBoard : MonoBehaviour
{
	public int tipo;

	private int x1;

	private int x2;

	private int w1;

	private int y1;

	private int y2;

	private int h1;

	void Start()
	{
		y1 = Screen.height / 4;
		x1 = 0;
		w1 = Screen.width;
		h1 = Screen.height / 2;
		Rect inset = guiTexture.pixelInset;
		inset.height = h1;
		inset.width = w1;
		inset.x = x1;
		inset.y = y1;
		guiTexture.pixelInset = inset;
		x2 = x1 + w1;
		y2 = y1 + h1;
	}
}

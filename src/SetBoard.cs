using System;
using UnityEngine;

/// <summary>
/// Board takes the full width and the middle half of the height, from 1/4 to 3/4 up the screen.
/// </summary>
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
		int num = h1;
		Rect pixelInset = base.guiTexture.pixelInset;
		float height = pixelInset.height = num;
		Rect rect = base.guiTexture.pixelInset = pixelInset;
		int num2 = w1;
		Rect pixelInset2 = base.guiTexture.pixelInset;
		float width = pixelInset2.width = num2;
		Rect rect2 = base.guiTexture.pixelInset = pixelInset2;
		int num3 = x1;
		Rect pixelInset3 = base.guiTexture.pixelInset;
		float x = pixelInset3.x = num3;
		Rect rect3 = base.guiTexture.pixelInset = pixelInset3;
		int num4 = y1;
		Rect pixelInset4 = base.guiTexture.pixelInset;
		float y = pixelInset4.y = num4;
		Rect rect4 = base.guiTexture.pixelInset = pixelInset4;
		x2 = x1 + w1;
		y2 = y1 + h1;
	}
}

/*
 * Sizes this object's GUITexture to a full-width band at the top of the screen, width*80/300
 * pixels tall, for example 128 pixels on a 480-wide screen.
 */
using System;
using UnityEngine;
[Serializable]
public class setTutorial : MonoBehaviour
{
	private int x1;
	private int x2;
	private int y1;
	private int y2;
	public virtual void Start()
	{
		x1 = 0;
		x2 = Screen.width;
		y1 = Screen.height - Screen.width * 80 / 300;
		y2 = Screen.height;
		Rect inset = guiTexture.pixelInset;
		inset.height = y2 - y1;
		inset.width = x2 - x1;
		inset.x = x1;
		inset.y = y1;
		guiTexture.pixelInset = inset;
	}
	
	public virtual void Main()
	{
	}
	
}

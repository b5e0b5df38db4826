/*
 * Sets the GUITexture inset to 0,0 with the full screen width and height once in Start; Update is
 * empty.
 */
using UnityEngine;
using System;

[System.Serializable]
public class SetSfondo : MonoBehaviour {	
	
	public virtual void  Start (){	
		Rect inset = guiTexture.pixelInset;
		inset.x = 0;			// position x
		inset.y = 0;			// position y
		inset.height = Screen.height;
		inset.width = Screen.width;
		guiTexture.pixelInset = inset;
	}
	
	public virtual void  Update (){
	}
}

using UnityEngine;
using System;

[System.Serializable]
public class setTitolo : MonoBehaviour {	
	public virtual void  Start (){	
		// dimensioni sfondo
		Rect inset = guiTexture.pixelInset;
		// Scales a 480x800 layout to the current screen, so on a 480x800 screen the title is
		// 458x376 at (13, 420).
		inset.height = Screen.height * 376/ 800;
		inset.width = Screen.width * 458 / 480;
		// posizione della texture
		inset.x = Screen.width * 13 / 480;			// posizione x
		inset.y = Screen.height * 420 / 800;			// posizione y
		guiTexture.pixelInset = inset;

	}

}

/*
 * Shows a small back button sized to a tenth of the screen width and a 25th of its height. Start
 * computes and applies the rectangle. Update acts as soon as a touch begins inside it, with no
 * resize or release step, and tipo picks where to go.
 */
using UnityEngine;
using System;

[System.Serializable]
public class backbutton : MonoBehaviour {
	private int x1;
	private int x2;
	private int w1;

	private int y1;
	private int y2;
	private int h1;
	
	private int offx;
	private int offy;
	
	public int tipo;
	
	private varbase locmyvarbase;
	private GameObject varobjvarbase;
	
	public virtual void  Start (){
		varobjvarbase = GameObject.Find("Sfondo");
		locmyvarbase = (varbase)varobjvarbase.GetComponent("varbase");
		
					// dimensiona il bottone
					w1 = Screen.width / 10;
					h1 = Screen.height / 25;
		    		// inserisci al centro
		    		x1 = Screen.width - w1 * 3 / 2;
					y1 = h1 / 2;

		    // dimensioni texture
		    Rect inset = guiTexture.pixelInset;
		    inset.height = h1;
		    inset.width = w1;
		    
			// posizione della texture
		    //spostamento x
		   	inset.x = x1;			// posizione x
			inset.y = y1;			// posizione y
			guiTexture.pixelInset = inset;
	
			x2 = x1 + w1;
			y2 = y1 + h1;
	}
	public virtual void  Update (){
		foreach(Touch touch in Input.touches) {
			//on press
				if((touch.phase == TouchPhase.Began)&&(isinside(touch))) {
							switch(tipo) {
								// aiuto dalla lingua
								case 1:
								varbase.startmenu();
								break;
								// all'inteno del menu
								case 2:
								// aiuto dalla lingua
								if(varbase.provenienzaPuzzle == 0) varbase.startmenu();
								else varbase.startPlay();
								break;
								// per tornare dall'aiuto
								case 6:
								varbase.startPlay();
								break;
							}
				}
		}
	}
	
	public virtual bool  isinside ( Touch touch  ){
		bool mybool;
		mybool = false;
		int tx;
		int ty;
		tx = (int)touch.position.x;
		ty = (int)touch.position.y;
		
		if((tx > x1)&&(tx < x2)&&(ty > y1)&&(ty < y2)) mybool = true;
		
		return mybool;
	}
}

/*
 * Places one touch button on screen and runs its action, chosen by tipo. Start finds the varbase
 * component on the object named Sfondo and computes the button rectangle from the screen size. It
 * stores the rectangle in x1, y1, w1 and h1, with the far corners in x2 and y2, and applies it to
 * the GUITexture. In Update, a touch that begins inside the rectangle enlarges the texture and
 * sets isdown. The next ended touch restores the size and runs the tipo's action, mostly calls on
 * varbase.
 */
using UnityEngine;
using System;

[System.Serializable]
public class MenuBottone : MonoBehaviour {		
	/// <summary>
	/// Chooses both the layout in Start and the action in Update; a value matching no case leaves
	/// the rectangle at zero size, so isinside never succeeds.
	/// </summary>
	public int tipo;
	
	private int x1;
	private int x2;
	private int w1;
	private int y1;
	private int y2;
	private int h1;
	
	private int offx;
	private int offy;

	/// <summary>
	/// Set when a touch begins inside the button; the next ended touch consumes it and fires the
	/// action.
	/// </summary>
	private bool isdown;
	
	private varbase locmyvarbase;
	private GameObject varobjvarbase;
	private GameObject varobjquadro;
	private quadro locmyquadro;
	
	public virtual void  Start (){
		varobjvarbase = GameObject.Find("Sfondo");
		locmyvarbase = (varbase)varobjvarbase.GetComponent("varbase");
		
		switch(tipo) {
			case 1:
			case 2:
			case 3:
			case 4:
			case 5:
				int y;	// distanza tra i bottoni
				y = Screen.height * 4 / 800;
				// dimensiona il bottone
				w1 = Screen.width * 180 / 320;
				h1 = Screen.height * 80 / 800;
		    	// inserisci al centro
		    	x1 = (Screen.width - w1) / 2;
				// Stacks tipo 1 to 5 in rows of height h1 plus gap y, starting four gaps from the
				// y origin; on 480x800, tipo 3 gives y=4, w1=270, h1=80, x1=105 and
				// y1=(80+4)*2+16=184.
				y1 = (h1 + y) * (tipo - 1) + y * 4;
				break;
			case 101:
					// lingue
					w1 = Screen.width/3;
					h1 = Screen.height/10;
					x1 = 0;
					y1 = Screen.height/8;
			    	break;
			case 102:
					w1 = Screen.width/3;
					h1 = Screen.height/10;
					x1 = w1;
					y1 = Screen.height/8;
			    	break;
			case 103:
					w1 = Screen.width/3;
					h1 = Screen.height/10;
					x1 = w1*2;
					y1 = Screen.height/8;
					break;
			case 104:
					//help..me
					w1 = Screen.width/2;
					h1 = Screen.height/10;
					x1 = Screen.width/4;
					y1 = 0;
					break;
			case 200:
					w1 = Screen.width;
					h1 = Screen.height/10;
					x1 = 0;
					y1 = 0;
					break;
			// quit o return to the menu
			case 300:
			case 302:
					w1 = Screen.width * 110 / 480;
					// Height keeps a 50 by 28 ratio; on a 480 wide screen w1=110 and h1=3080/50=61
					// after integer division, with 300/302 at x1=110 and 301/303 beside them at
					// x1=270.
					h1 = w1 * 28 / 50;
					x1 = Screen.width * 110 / 480;
					y1 = Screen.height * 350 / 800;
					break;
			case 301:
			case 303:
					w1 = Screen.width * 110 / 480;
					h1 = w1 * 28 / 50;
					x1 = Screen.width * 270 / 480;
					y1 = Screen.height * 350 / 800;
					break;
			case 400:
					w1 = Screen.width * 380 / 480;
					h1 = w1 * 28 / 50;
					x1 = Screen.width * 50 / 480;
					y1 = Screen.height * 320 / 800;
					break;
			case 500:
					// nickers 
					w1 = Screen.width / 2;
					h1 = w1 * 73 / 271;
					x1 = Screen.width / 16;
					y1 = 0;
					break;
			case 600:
					// questa help damm
					w1 = Screen.width * 3 / 4;
					h1 = w1 * 73 / 271;
					x1 = Screen.width / 8;
					y1 = Screen.height / 8;
					break;
			case 601:
					// questa help damm
					w1 = Screen.width * 3 / 4;
					h1 = w1 * 73 / 271;
					x1 = Screen.width / 8;
					y1 = Screen.height / 7;
					break;
			
		}
		offy = h1 / 10;	// 10% in piu'
		offx = w1 / 10;	// 10% in piu'

		// dimensioni texture
		Rect inset = guiTexture.pixelInset;
		inset.height = h1;
		inset.width = w1;
		
		// posizione della texture
		inset.x = x1;			// posizione x
		inset.y = y1;			// posizione y
		guiTexture.pixelInset = inset;

		// The far corners come from the unenlarged rectangle, so hit testing ignores the growth
		// added by allargabottone.
		x2 = x1 + w1;
		y2 = y1 + h1;
		isdown = false;
		
	}
	
	/// <summary>
	/// Grows the texture by offx and offy on every side of the stored rectangle; with w1=270,
	/// offx=27 gives x=78 and width 324. Tipo 400 is never resized.
	/// </summary>
	public virtual void  allargabottone (){
		if(tipo != 400) {
			Rect inset = guiTexture.pixelInset;
			inset.x = x1 - offx;
			inset.width = w1 + offx * 2;
			inset.y = y1 - offy;
			inset.height = h1 + offy * 2;
			guiTexture.pixelInset = inset;
		}
	}
	
	/// <summary>
	/// Puts the texture back to the rectangle set in Start, undoing allargabottone; tipo 400 is
	/// skipped here too.
	/// </summary>
	public virtual void  restringi (){
		if(tipo != 400) {
			Rect inset = guiTexture.pixelInset;
			inset.x = x1;
			inset.y = y1;
			inset.height = h1;
			inset.width = w1;
			guiTexture.pixelInset = inset;
		}
	}

	
	public virtual bool  isinside ( Touch touch  ){
		bool mybool;
		mybool = false;
		int tx;
		int ty;
		tx = (int)touch.position.x;
		ty = (int)touch.position.y;
		
		// Strict comparisons, so a touch exactly on an edge does not count.
		if((tx > x1)&&(tx < x2)&&(ty > y1)&&(ty < y2)) mybool = true;
		
		return mybool;
	}
	
	public virtual void  Update (){
		foreach(Touch touch in Input.touches) {
			//down
				if((touch.phase == TouchPhase.Began)&&(isinside(touch))) {
					allargabottone();			
					isdown = true;
				}
			//up 
				if((touch.phase == TouchPhase.Ended)&&(isdown)) {
					restringi();			
					isdown = false;
					switch(tipo) {
							case 5:
							locmyvarbase.mandaanalisi(3,0);
							varbase.startPlay();
							break;
							case 4:
								varbase.provenienzaPuzzle = 0;
							varbase.startPuzzles();
							break;
							case 3:
							varbase.startRecords();
							break;
							case 2:
							varbase.startHelp();
							break;
							case 1:
							locmyvarbase.mandaanalisi(9,0);
							Application.OpenURL("market://details?id=com.lannorio.unpuzzle_game");
							break;
							case 101:
							varbase.startmenu();
							break;
							case 102:
							varbase.provenienzaPuzzle = 1;
							varbase.startPuzzles();
							break;
							case 103:
							// quadro help delle lingue
							locmyvarbase.varobjconferma.SetActive(true);
							break;
							case 104:
							// help dem
							varbase.starthelpmepage();
							break;
							// player con substate
							case 200:
							varbase.startNextlevel();
							break;
							// query
							case 300:
							varbase.startmenu();
							break;
							case 301:
								//ti salvo lo stato dell'app e poi esci
								varbase.salvatutto();
								locmyvarbase.googleAnalytics.StopSession();
								Application.Quit();
							break;
							case 302:
							// conferma qny
							locmyvarbase.varobjconferma.SetActive(false);
							break;
							case 303:
							locmyvarbase.varobjconferma.SetActive(false);
							// trova il puzzle
							varobjquadro = GameObject.Find("basequadro");
							// basequadro is looked up on each press, and its inrestart flag is set
							// before varbase.Restartgame runs.
							locmyquadro = (quadro)varobjquadro.GetComponent("quadro");
							//startsave nella partita
							locmyvarbase.mandaanalisi(2,0);
							// imposta restart a 1
							locmyquadro.inrestart = 1;
							// restore e restart sono uguali
							varbase.Restartgame();
							break;
							case 500:
								// nickers show
								if(locmyvarbase.mynickers.activeSelf) locmyvarbase.mynickers.SetActive(false);
								else locmyvarbase.mynickers.SetActive(true);
								break;
							case 600:
								// anno sbloccato help grazie al video
								varbase.incrementahelp();
								locmyvarbase.mandaanalisi(5,0);
								locmyvarbase.incrementaVideo();
								varbase.startPlaydaADV();
								break;
							case 601:
								// anno sbloccato help da facebook
								varbase.incrementahelp();
								locmyvarbase.mandaanalisi(4,0);
								locmyvarbase.incrementaFB();
								varbase.startPlaydaADV();
								break;
					}
				}
			}
	}	
}

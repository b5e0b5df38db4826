/*
 * Drives one sliding piece of a grid puzzle drawn as a GUITexture. setupWH fixes the cell size,
 * the screen origin and the index, and setup then sets the type and grid cell, loads the image and
 * places the piece. Update reads touches: a touch that begins inside the piece shrinks it, drags
 * move it along one axis only as far as the static varbase Libera checks allow, and release rounds
 * the offset to whole cells, applies it through varbase.SpostaPed calls, redraws and calls
 * varbase.testRisolto. setupWH must run before setup, because it fetches the texture that
 * riposiziona writes to.
 */
using System;
using UnityEngine;


[System.Serializable]
public class pedina : MonoBehaviour {

    public int tipo;
	public int posx;
	public int posy;
	/// <summary>
	/// Screen-pixel corner of the piece's rectangle; with x2 and y2 it bounds both drawing and
	/// touch hit testing.
	/// </summary>
	public int x1;
	public int y1;
	private int x2;
	private int y2;
    public int indice;
	/// <summary>
	/// Size of one grid cell in pixels; every position, size and drag limit is a multiple of these.
	/// </summary>
	private int dimerpedx;
	private int dimerpedy;
	private int sx;
	private int sy;
	/// <summary>
	/// Touch position the current drag delta is measured from; it is moved forward whenever the
	/// piece's offset changes.
	/// </summary>
	private float downx;
	private float downy;
	private float dxmov;
	private float dymov;
	private float absdxmov;
	private float absdymov;
	/// <summary>
	/// Offset of the dragged piece from its resting rectangle in pixels; at most one of movedX and
	/// movedY is changed by each Moved touch.
	/// </summary>
	private float movedX;
	private float movedY;
	/// <summary>
	/// Inset in pixels on each side while the piece is pressed, set to one thirtieth of the cell
	/// height.
	/// </summary>
	private int offdown;
	private bool isdown;
	/// <summary>
	/// Selects the alternate texture set in assegnarisorsa.
	/// </summary>
	public bool risolutiva;

	private GUITexture latexture;
	private varbase Ilvarbase;
	
	public virtual void  Start (){

	}
	
	public virtual void  iniziavar (){
		// Gets the piece's own GUITexture and the varbase component on the object named Sfondo,
		// which handles the start and end sounds.
		latexture = (GUITexture)GetComponent("GUITexture");
		//provo a vedere se riceve varbase
		GameObject obj = GameObject.Find("Sfondo");
		Ilvarbase = (varbase) obj.GetComponent("varbase");

	}

	public virtual void setupWH(int dimpx, int dimpy, int sx1, int sy1, int indo){
		iniziavar();
		dimerpedx=dimpx;
		dimerpedy=dimpy;
		sx=sx1;
		sy=sy1;
		// Integer division, so a 90-pixel cell gives 3 and any cell under 30 pixels gives 0, which
		// means no shrink.
		offdown=dimerpedy/30;
		indice = indo;
	}
	public virtual void setup(int tip, int x, int y){
		tipo=tip;
		// Grid coordinates arrive counted from 1 and are stored counted from 0.
		posx=x-1;
		posy=y-1;
		assegnarisorsa();
		riposiziona();	
	}
	
	public virtual void riposiziona(){
		movedX=0;
		movedY=0;
		x1=sx+posx*dimerpedx;
		// Rows are flipped against screen y, which grows upward: with dimyPanel 6 and posy 0 the
		// piece sits at sy+5*dimerpedy, the top row.
		y1=sy+(quadro.dimyPanel-1-posy)*dimerpedy;
		// Each type sets the span in cells: types 2 and 5 are 2 and 3 wide, type 3 is 1x2, types 4
		// and 6 to 9 are 2x2, and all others are 1x1.
		switch (tipo){
		case 0:
			x2=x1+1*dimerpedx;
			y2=y1+1*dimerpedy;
			break;
		case 1:
			x2=x1+1*dimerpedx;
			y2=y1+1*dimerpedy;
			break;
		case 2:
			x2=x1+2*dimerpedx;
			y2=y1+1*dimerpedy;
			break;
		case 3:
			x2=x1+1*dimerpedx;
			// Two-cell-tall types grow downward from their cell, so the bottom edge moves down one
			// cell and the top edge stays on the given row.
			y1=y1-dimerpedy;
			y2=y1+2*dimerpedy;
			break;
		case 4:
			x2=x1+2*dimerpedx;
			y1=y1-dimerpedy;
			y2=y1+2*dimerpedy;
			break;
		case 5:
			x2=x1+3*dimerpedx;
			y2=y1+1*dimerpedy;
			break;
		case 6:
			x2=x1+2*dimerpedx;
			y2=y1+2*dimerpedy;
			break;
		case 7:
			x2=x1+2*dimerpedx;
			y1=y1-dimerpedy;
			y2=y1+2*dimerpedy;
			break;
		case 8:
			x2=x1+2*dimerpedx;
			y1=y1-dimerpedy;
			y2=y1+2*dimerpedy;
			break;
		case 9:
			x2=x1+2*dimerpedx;
			y1=y1-dimerpedy;
			y2=y1+2*dimerpedy;
			break;
		default:
			x2=x1+1*dimerpedx;
			y2=y1+1*dimerpedy;
			break;
		}
		// pixelInset is a struct property, so each field is changed on a copy and written back.
		int wi=x2-x1;
		Rect inset=latexture.pixelInset;
		inset.width = wi;
		latexture.pixelInset = inset;
		int hi=y2-y1;
		inset=latexture.pixelInset;
		inset.height = hi;
		latexture.pixelInset = inset;
		int xx1=x1;
		inset=latexture.pixelInset;
		inset.x = xx1;
		latexture.pixelInset = inset;
		int yy1=y1;
		inset=latexture.pixelInset;
		inset.y = yy1;
		latexture.pixelInset = inset;
	}

	/// <summary>
	/// Picks the image by type; an unknown type falls back to the 1x1 image.
	/// </summary>
	public virtual void assegnarisorsa(){
		Texture2D texture = null;
		if (risolutiva){
			switch (tipo){
			case 0:
				texture=(Texture2D)Resources.Load("p1_1v");
				break;     
			case 1:
				texture=(Texture2D)Resources.Load("p1_1g");
				break;
			case 2:
				texture=(Texture2D)Resources.Load("p2_1org");
				break;
			case 3:
				texture=(Texture2D)Resources.Load("p2_1verg");
				break;
			case 4:
				texture=(Texture2D)Resources.Load("p4_4g");
				break;
			case 5:
				texture=(Texture2D)Resources.Load("p_3_1g");
				break;
			case 6:
				texture=(Texture2D)Resources.Load("p3_1_cg");
				break;
			case 7:
				texture=(Texture2D)Resources.Load("p3_1_ag");
				break;
			case 8:
				texture=(Texture2D)Resources.Load("p3_1_bg");
				break;
			case 9:
				texture=(Texture2D)Resources.Load("p3_1_dg");
				break;
			default:
				texture=(Texture2D)Resources.Load("p1_1g");
				break;
			}
		}else{
			switch (tipo){
			case 0:
				texture=(Texture2D)Resources.Load("p1_1v");
				break;
			case 1:
			//ciclo   1_1 rosso/grigio
			if (varbase.alternataped1){
				texture=(Texture2D)Resources.Load("p1_1");
			}else{
				texture=(Texture2D)Resources.Load("p1_1r");
			}
			// The flag is static, so the images of successive type 1 pieces alternate in the order
			// setup is called across all pieces.
			varbase.alternataped1=!varbase.alternataped1;
			break;
			case 2:
				texture=(Texture2D)Resources.Load("p2_1or");
				break;
			case 3:
				texture=(Texture2D)Resources.Load("p2_1ver");
				break;
			case 4:
				texture=(Texture2D)Resources.Load("p4_4");
				break;
			case 5:
				texture=(Texture2D)Resources.Load("p_3_1");
				break;
			case 6:
				texture=(Texture2D)Resources.Load("p3_1_c");
				break;
			case 7:
				texture=(Texture2D)Resources.Load("p3_1_a");
				break;
			case 8:
				texture=(Texture2D)Resources.Load("p3_1_b");
				break;
			case 9:
				texture=(Texture2D)Resources.Load("p3_1_d");
				break;
			default:
				texture=(Texture2D)Resources.Load("p1_1");
				break;
			}
		}
		if (latexture!=null){
			latexture.texture=texture;
		}
	}

	public virtual bool isinside(Touch touch){
		bool sitrova=false;
		int cx=(int)touch.position.x;
		int cy=(int)touch.position.y;
		// Strict comparisons, so a touch exactly on an edge counts as outside.
		if (cx>x1 && cx<x2 && cy>y1 && cy<y2){
			sitrova=true;
		}
		return sitrova;
	}

	/// <summary>
	/// Restores the full, unshrunk rectangle without recomputing it from the grid.
	/// </summary>
	public virtual void allargabottone(){
		int wi=x2-x1;
		Rect inset=latexture.pixelInset;
		inset.width = wi;
		latexture.pixelInset = inset;
		int hi=y2-y1;
		inset=latexture.pixelInset;
		inset.height = hi;
		latexture.pixelInset = inset;
		int xx1=x1;
		inset=latexture.pixelInset;
		inset.x = xx1;
		latexture.pixelInset = inset;
		int yy1=y1;
		inset=latexture.pixelInset;
		inset.y = yy1;
		latexture.pixelInset = inset;
	}

	public virtual void restringi(){
		// Shrinks by offdown on every side: a 100x90 rectangle with offdown 3 becomes 94x84, moved
		// 3 pixels in.
		int wi=x2-x1-offdown*2;
		Rect inset=latexture.pixelInset;
		inset.width = wi;
		latexture.pixelInset = inset;
		int hi=y2-y1-offdown*2;
		inset=latexture.pixelInset;
		inset.height = hi;
		latexture.pixelInset = inset;
		int xx1=x1+offdown;
		inset=latexture.pixelInset;
		inset.x = xx1;
		latexture.pixelInset = inset;
		int yy1=y1+offdown;
		inset=latexture.pixelInset;
		inset.y = yy1;
		latexture.pixelInset = inset;
	}
		
	public virtual void Update (){
		// Every active touch is checked each frame, and each of the three phases is handled on its
		// own.
		foreach (Touch touch in Input.touches) {
			if (touch.phase ==TouchPhase.Began && isinside(touch)){
				//start
				Ilvarbase.playstartmove();
				// From here the Moved and Ended branches act on this piece.
				isdown=true;
				restringi();
				downx=touch.position.x;
				downy=touch.position.y;
				dxmov=0;
				dymov=0;
				absdxmov=0;
				absdymov=0;
				movedX=0;
				movedY=0;
			}
			if (touch.phase ==TouchPhase.Moved && isdown){
				// Truncated copies of the offsets, compared after the update to see whether the
				// piece moved this frame.
				int savemx=(int)movedX;
				int savemy=(int)movedY;
				// mossa del dito
				dxmov=touch.position.x-downx;
				dymov=touch.position.y-downy;
				// The axis is chosen from the total displacement, already applied offset plus new
				// delta.
				absdxmov=dxmov+movedX;
				if (absdxmov<0){
					absdxmov=-absdxmov;
				}
				absdymov=dymov+movedY;
				if (absdymov<0){
					absdymov=-absdymov;
				}
				if (absdxmov>absdymov){ //mossa orizzontale
					// A drag from rest starts only if the next cell in that direction is free; if
					// not, the offset stays 0 and the delta keeps growing from the same origin.
					if (movedX==0){
						if (dxmov>0){
							if (varbase.LiberaDx(indice)){
								movedX=movedX+dxmov;
								dxmov=0;							
				    		}
						}
						if (dxmov<0){
							if (varbase.LiberaSx(indice)){
								movedX=movedX+dxmov;
								dxmov=0;							
				    		}
						}
					}
					if (movedX<0){
						if (varbase.LiberaSx(indice)){
                        	movedX=movedX+dxmov;
						}
					}	
					if (movedX>0){
						if (varbase.LiberaDx(indice)){
                        	movedX=movedX+dxmov;
						}
					}
					//   a sinistra
                    if (movedX<-2*dimerpedx){
					   	// Past two cells: three free cells clamp the offset to 3 cells, two free
					   	// cells snap it to 2, otherwise it snaps back to 1.
					   	if (varbase.LiberaSxSxSx(indice)){
							if (movedX<-3*dimerpedx){
							   movedX=-3*dimerpedx;
							}
					   }else{
						   if (varbase.LiberaSxSx(indice)){
							   movedX=-2*dimerpedx;
						   }else{
							   movedX=-dimerpedx;
						   }
					   } 
					}else{
						if (movedX<-dimerpedx){
						   if (!varbase.LiberaSxSx(indice)){
						   		movedX=-dimerpedx; 
							}	
						}
					}
					// a destra
                    if (movedX>2*dimerpedx){
					   	// Same limits to the right: at most 3 cells, with snapping to 2 or 1 when
					   	// fewer cells are free.
					   	if (varbase.LiberaDxDxDx(indice)){
							if (movedX>3*dimerpedx){
							   movedX=3*dimerpedx;
							}
					   }else{
						   if (varbase.LiberaDxDx(indice)){
							   movedX=2*dimerpedx;
						   }else{
							   movedX=dimerpedx;
						   }
					   } 
					}else{
						if (movedX>dimerpedx){
						   if (!varbase.LiberaDxDx(indice)){
						   		movedX=dimerpedx; 
							}	
						}
					}
				}else{                         // mossa verticale
					// A negative screen-y delta, the finger moving down, is checked with the
					// LiberaUp family, and a positive one with LiberaDown.
					if (movedY==0){
						if (dymov<0){
			                if (varbase.LiberaUp(indice)){
			                        movedY=movedY+dymov;
									dymov=0;
				             }
						}
						if (dymov>0){
			                if (varbase.LiberaDown(indice)){
			                        movedY=movedY+dymov;
									dymov=0;
				             }
						}
					}
					if (movedY<0){
						if (varbase.LiberaUp(indice)){
                        	movedY=movedY+dymov;
						}
					}	
					if (movedY>0){
						if (varbase.LiberaDown(indice)){
                        	movedY=movedY+dymov;
						}
					}
					// Vertical limits follow the same scheme as the horizontal ones, in dimerpedy
					// steps.
					if (movedY<-2*dimerpedy){
					   	if (varbase.LiberaUpUpUp(indice)){
							if (movedY<-3*dimerpedy){
							   movedY=-3*dimerpedy;
							}
					   }else{
						   if (varbase.LiberaUpUp(indice)){
							   movedY=-2*dimerpedy;
						   }else{
							   movedY=-dimerpedy;
						   }
					   } 
					}else{
						if (movedY<-dimerpedy){
						   if (!varbase.LiberaUpUp(indice)){
						   		movedY=-dimerpedy; 
							}	
						}
					}
					if (movedY>2*dimerpedy){
					   	if (varbase.LiberaDwDwDw(indice)){
							if (movedY>3*dimerpedy){
							   movedY=3*dimerpedy;
							}
					   }else{
						   if (varbase.LiberaDwDw(indice)){
							   movedY=2*dimerpedy;
						   }else{
							   movedY=dimerpedy;
						   }
					   } 
					}else{
						if (movedY>dimerpedy){
						   if (!varbase.LiberaDwDw(indice)){
						   		movedY=dimerpedy; 
							}	
						}
					}
				}
				// Drawn position keeps the offdown inset so the piece stays shrunk while dragged.
				float x1mov=x1+offdown+movedX;
				Rect inset=latexture.pixelInset;
				inset.x = x1mov;
				latexture.pixelInset = inset;
				float y1mov=y1+offdown+movedY;
				inset=latexture.pixelInset;
				inset.y = y1mov;
				latexture.pixelInset = inset;
				// Rebasing the origin makes the next delta relative to this frame, so the offset
				// is not added twice.
				if (savemx!=movedX){ 
					downx=touch.position.x;
				}
				if (savemy!=movedY){
					downy=touch.position.y;
				}
			}
			if (touch.phase ==TouchPhase.Ended && isdown){
				isdown=false;
				Ilvarbase.playmoved();
				// In help mode the drag offset is discarded, and only the index of the touched
				// piece is compared with the expected piece of the current help move.
				if (varbase.statohelpme==2){ //siamo in modo help controllo se l'utente sta eseguendo la giusta mossa
					int indpedinaaspettata=soluzioni.indped[varbase.mossahelp];
					if (indice==indpedinaaspettata){ //la mossa è corretta
							varbase.eseguomossahelp();
					}					
				}else{
				//risistemo movimenti al centro
					//orizzontali pedine fino a 4
                    if (movedX>=-(dimerpedx/2)){
					   //va a dx
				    }else if (movedX<-(dimerpedx*5/2) && varbase.LiberaSxSxSx(indice)){
					   // With dimerpedx 100 the integer thresholds are -50, -150 and -250: -260
					   // moves three cells if LiberaSxSxSx holds, -160 moves two if LiberaSxSx
					   // holds, and any other offset below -50 moves one if LiberaSx holds.
					   varbase.SpostaPedSx(indice);
					   varbase.SpostaPedSx(indice);
					   varbase.SpostaPedSx(indice);
				    }else if (movedX<-(dimerpedx*3/2) && varbase.LiberaSxSx(indice)){
					   varbase.SpostaPedSx(indice);
					   varbase.SpostaPedSx(indice);
				    }else if (varbase.LiberaSx(indice)){
					   varbase.SpostaPedSx(indice);
				    } 			
 				   // Rightward rounding mirrors the left, using +50, +150 and +250 for a 100-pixel
 				   // cell.
 				   if (movedX<=(dimerpedx/2)){
					   //va a sx
				   }else if (movedX>(dimerpedx*5/2) && varbase.LiberaDxDxDx(indice)){
					   varbase.SpostaPedDx(indice);
					   varbase.SpostaPedDx(indice);
					   varbase.SpostaPedDx(indice);
				   }else if (movedX>(dimerpedx*3/2) && varbase.LiberaDxDx(indice)){
					   varbase.SpostaPedDx(indice);
					   varbase.SpostaPedDx(indice);
				   }else if (varbase.LiberaDx(indice)){
					   varbase.SpostaPedDx(indice);
				   }  
				
					//verticali pedine fino a 4
                    if (movedY>=-(dimerpedy/2)){
					   //va in alto
				    }else if (movedY<-(dimerpedy*5/2) && varbase.LiberaUpUpUp(indice)){
					   // Vertical rounding uses the same thresholds in dimerpedy units, with
					   // three, two or one SpostaPedUp calls.
					   varbase.SpostaPedUp(indice);
					   varbase.SpostaPedUp(indice);
					   varbase.SpostaPedUp(indice);
				    }else if (movedY<-(dimerpedy*3/2) && varbase.LiberaUpUp(indice)){
					   varbase.SpostaPedUp(indice);
					   varbase.SpostaPedUp(indice);
				    }else if (varbase.LiberaUp(indice)){
					   varbase.SpostaPedUp(indice);
				    } 			
 				   // Positive vertical offsets use the LiberaDw checks and the SpostaPedDown calls
 				   // in the same way.
 				   if (movedY<=(dimerpedy/2)){
					   //va in basso
				   }else if (movedY>(dimerpedy*5/2) && varbase.LiberaDwDwDw(indice)){
					   varbase.SpostaPedDown(indice);
					   varbase.SpostaPedDown(indice);
					   varbase.SpostaPedDown(indice);
				   }else if (movedY>(dimerpedy*3/2) && varbase.LiberaDwDw(indice)){
					   varbase.SpostaPedDown(indice);
					   varbase.SpostaPedDown(indice);
				   }else if (varbase.LiberaDown(indice)){
					   varbase.SpostaPedDown(indice);
				   } 
				}//fine modo normale (non modo help)
				// The offsets are cleared before riposiziona, which rebuilds the rectangle from
				// posx and posy with no drag offset and full size.
				movedX=0;
				movedY=0;
				isdown=false;
				riposiziona();
				varbase.testRisolto();
			}
		}
	}
	
	/// <summary>
	/// Empty.
	/// </summary>
	public virtual void Main (){}
}

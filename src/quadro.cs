/*
 * Builds the puzzle board for a numbered level on a Unity GUITexture. SetUpQuadro takes the grid
 * size and the count of empty slots from lookup tables, sizes the board from the screen, places
 * each piece object held by the varbase component on the "Sfondo" object, and loads a background
 * image. ImpostapedineQuadro holds the placement data for each level and passes it through
 * setupsingola to each pedina component. It also writes the winning piece index, its row and a
 * side flag into static varbase fields. Other code reads the current board through those varbase
 * statics and through the static dimxPanel and dimyPanel here. Start must run before SetUpQuadro,
 * because SetUpQuadro writes the image through the reference that Start caches.
 */
using System;

[System.Serializable]
public class quadro : UnityEngine.MonoBehaviour
{
	
	/// <summary>
	/// Size of the current board along x, from GiveDimX. It is static, so every instance and any
	/// other class read the same single value.
	/// </summary>
	[System.NonSerialized]
	public static int dimxPanel = 0;
	/// <summary>
	/// Size of the current board along y, from GiveDimY: 3, 4 or 5 depending on the level.
	/// </summary>
	[System.NonSerialized]
	public static int dimyPanel = 0;
	/// <summary>
	/// Pixel width given to each of the dimxPanel slots along x: the scaled board width divided by
	/// dimxPanel, passed to every pedina through setupWH.
	/// </summary>
	public int dimerpedx;
	
	/// <summary>
	/// Vertical counterpart of dimerpedx: the scaled board height divided by dimyPanel.
	/// </summary>
	public int dimerpedy;
	
	/// <summary>
	/// Left offset of the piece area in pixels, derived from the shorter screen side.
	/// </summary>
	private int ofx;
	
	/// <summary>
	/// Top offset of the board, chosen so that the board height xlimh sits centred on the screen.
	/// </summary>
	private int ofy;
	
	/// <summary>
	/// xm and ym are reset to 0 on each rebuild.
	/// </summary>
	public int xm;
	
	public int ym;
	
	/// <summary>
	/// Starts at -1 and is reset to -1 on each rebuild.
	/// </summary>
	private int pedinaselezionata = -1;
	
	private int v1 = -1;
	
	private int v2 = -1;
	
	private int v3 = -1;
	
	/// <summary>
	/// sx1 and sy1 are the piece area's top-left corner moved back by half of ltasgx; sx2 and sy2
	/// are an extent plus ltasgx. All four are computed in SetUpQuadro.
	/// </summary>
	private int sx1;
	
	private int sx2;
	
	private int sy1;
	
	private int sy2;
	
	/// <summary>
	/// x1, y1, x2 and y2 are the corners of the board rectangle in screen pixels, copied into the
	/// GUITexture pixelInset.
	/// </summary>
	private int x1;
	
	private int y1;
	
	private int x2;
	
	private int y2;
	
	/// <summary>
	/// x1sol to y2sol are the two ends of a short segment. It lies along the top when
	/// varbase.sidesol is 1 and along the left otherwise; one coordinate pair stays equal, so the
	/// segment is straight.
	/// </summary>
	private int x1sol;
	
	private int y1sol;
	
	private int x2sol;
	
	private int y2sol;
	
	/// <summary>
	/// GUITexture on this object, cached by Start; SetUpQuadro assigns the loaded board image to
	/// it.
	/// </summary>
	private UnityEngine.GUITexture latexture;
	
	/// <summary>
	/// Last loaded board texture. It is kept across calls, so a call that loads nothing leaves the
	/// previous image in place.
	/// </summary>
	private UnityEngine.Texture2D locTex;
	
	/// <summary>
	/// varbase component looked up on the "Sfondo" object on every rebuild; its pedine and posV
	/// arrays hold the piece and slot objects.
	/// </summary>
	private varbase Ilvarbase;
	
	/// <summary>
	/// Level number of the last board built. Start sets it to -1 so that the first SetUpQuadro call
	/// for any level from 0 up rebuilds.
	/// </summary>
	private int oldlivello;
	
	/// <summary>
	/// A nonzero value makes SetUpQuadro rebuild the same level again; SetUpQuadro clears it back
	/// to 0.
	/// </summary>
	public int inrestart;
	
	/// <summary>
	/// Caches the GUITexture by its type name and clears both rebuild guards; it must run before
	/// SetUpQuadro.
	/// </summary>
	public virtual void Start()
	{
		this.latexture = ((UnityEngine.GUITexture)this.GetComponent("GUITexture"));
		this.oldlivello = -1;
		this.inrestart = 0;
	}
	
	/// <summary>
	/// Rebuilds the board for level numq: it reads the size tables, computes the pixel layout from
	/// the screen, sizes, positions and enables the pieces, marks the winning piece and chooses the
	/// background image. The order is fixed: sizes are stored before the layout divides by them,
	/// and the winner is marked only after ImpostapedineQuadro has set varbase.pedwinner.
	/// </summary>
	public virtual void SetUpQuadro(int numq)
	{
		int x;
		// Skips the rebuild when the same level is asked for again while unsolved and no restart
		// is pending. A solved board, a different level or a nonzero inrestart all pass through. A
		// first call with numq of -1 also returns here, since oldlivello starts at -1.
		if ((((varbase.risolto == false) && (numq == this.oldlivello)) && (this.inrestart == 0)))
		{
			return;
		}
		this.inrestart = 0;
		varbase.risolto = false;
		this.oldlivello = numq;
		// The table lookups come first because every later layout division uses dimxPanel or
		// dimyPanel. GiveDimX and GiveDimY never return less than 3, so those divisions never
		// divide by zero.
		varbase.numvuote = this.GiveNumVuote(numq);
		quadro.dimxPanel = this.GiveDimX(numq);
		quadro.dimyPanel = this.GiveDimY(numq);
		// numMinmosse is filled from varbase.GiveMosse for this level, and contamosse restarts at
		// 0 below.
		varbase.numMinmosse = varbase.GiveMosse(numq);
		this.xm = 0;
		this.ym = 0;
		// This default of 11 stays in force for any level whose ImpostapedineQuadro branch does
		// not assign numpedine.
		varbase.numpedine = 11;
		varbase.risolto = false;
		varbase.contamosse = 0;
		// Any selection from the previous board is dropped.
		this.pedinaselezionata = -1;
		varbase.settaminmaxcoppe();
		int ltotfy;
		int ltotfx;
		int ylimv;
		int xlimh;
		int extra;
		// The layout uses integer math only, so each division truncates. Worked example on a
		// 1080x1920 portrait screen with a 3x3 level: ltotfy becomes the shorter side, 1080.
		ltotfy = UnityEngine.Screen.height;
		if ((UnityEngine.Screen.width < ltotfy))
		{
			ltotfy = UnityEngine.Screen.width;
		}
		// Height budget for the board: half the screen height, or the whole shorter side when the
		// board has fewer rows along y than along x. In the 3x3 example ltfy stays 960; a 4x3
		// level such as level 2 uses 1080.
		int ltfy = (UnityEngine.Screen.height / 2);
		if ((quadro.dimyPanel < quadro.dimxPanel))
		{
			ltfy = ltotfy;
		}
		// xlimh keeps the y-to-x ratio of the board: 960*3/3 = 960 in the example.
		xlimh = ((ltfy * quadro.dimyPanel) / quadro.dimxPanel);
		// ylimv is the screen height left after reserving width*4000/6000, and xlimh is capped to
		// it. In the example ylim = 720 and ylimv = 1200, so 960 is kept.
		int ylim = ((UnityEngine.Screen.width * 4000) / 6000);
		ylimv = (UnityEngine.Screen.height - ylim);
		if ((xlimh > ylimv))
		{
			xlimh = ylimv;
		}
		// ltotfx scales the shorter side by 5360/6000, and ylimv is reused for the scaled board
		// height. In the example 1080 gives 964 and 960 gives 857, so dimerpedx = 321 and
		// dimerpedy = 285.
		ltotfx = ((ltotfy * 5360) / 6000);
		ylimv = ((xlimh * 5360) / 6000);
		this.dimerpedx = (ltotfx / quadro.dimxPanel);
		this.dimerpedy = (ylimv / quadro.dimyPanel);
		// ofx = 1080*320/6000 + 1 = 58. ofy centres the board height: (1920 - 960) / 2 = 480.
		this.ofx = (((ltotfy * 320) / 6000) + 1);
		this.ofy = ((UnityEngine.Screen.height - xlimh) / 2);
		int ltasgx;
		// ltasgx is the smaller of the two offsets, 58 in the example. Because it never exceeds
		// either offset, sx1 and sy1 stay at least half of ofx and ofy.
		ltasgx = this.ofx;
		if ((ltasgx > this.ofy))
		{
			ltasgx = this.ofy;
		}
		// Example: sx1 = 58 - 29 = 29, sy1 = 480 - 29 = 451, sx2 = 321*3 + 58 = 1021.
		this.sx1 = (this.ofx - (ltasgx / 2));
		this.sy1 = (this.ofy - (ltasgx / 2));
		this.sx2 = ((this.dimerpedx * quadro.dimxPanel) + ltasgx);
		this.sy2 = ((this.dimerpedx * quadro.dimyPanel) + ltasgx);
		// The board rectangle spans the whole shorter side from x 0, and the height xlimh from
		// ofy: (0, 480) to (1080, 1440) in the example.
		this.x1 = 0;
		this.y1 = this.ofy;
		this.x2 = (this.x1 + ltotfy);
		this.y2 = (this.y1 + xlimh);
		// Publishes the board's top and bottom y in the static varbase fields for other code.
		varbase.ofy1quadro = this.ofy;
		varbase.ofy2quadro = this.y2;
		int ofyofx;
		UnityEngine.GameObject lasig;
		UnityEngine.GameObject lapig;
		pedina lascriptpedina;
		int lld;
		int yslim;
		UnityEngine.Rect lrect;
		// pixelInset is a Rect struct returned by value, so each edit copies it, changes one field
		// and assigns it back; changing only the copy would not reach the texture. The example
		// ends with x 0, y 480, width 1080 and height 960.
		yslim = (this.y2 - this.y1);
		lrect = this.guiTexture.pixelInset;
		lrect.height = yslim;
		this.guiTexture.pixelInset = lrect;
		lld = (this.x2 - this.x1);
		lrect = this.guiTexture.pixelInset;
		lrect.width = lld;
		this.guiTexture.pixelInset = lrect;
		lrect = this.guiTexture.pixelInset;
		lrect.x = this.x1;
		this.guiTexture.pixelInset = lrect;
		lrect = this.guiTexture.pixelInset;
		lrect.y = this.y1;
		this.guiTexture.pixelInset = lrect;
		// Top offset handed to the pieces: board top plus xlimh*320/6000 plus 1, which gives 480 +
		// 51 + 1 = 532 in the example.
		ofyofx = (((this.y1 + ((xlimh * 320) / 6000)) + 1));
		lasig = null;
		// The varbase holder is found by name on every call, so an object named "Sfondo" must
		// exist in the scene.
		lasig = UnityEngine.GameObject.Find("Sfondo");
		this.Ilvarbase = ((varbase)lasig.GetComponent("varbase"));
		lapig = null;
		lascriptpedina = null;
		// All 16 pedine receive the new sizes, offsets and their own index, and lose any winning
		// mark from a previous level, before the level data is applied. pedine therefore needs at
		// least 16 entries.
		x = 0;
		for (; (x < 16); x++)
		{
			lapig = this.Ilvarbase.pedine[x];
			lascriptpedina = ((pedina)lapig.GetComponent("pedina"));
			lascriptpedina.setupWH(this.dimerpedx, this.dimerpedy, this.ofx, ofyofx, x);
			lascriptpedina.risolutiva = false;
		}
		x = 0;
		// The same happens for the three posV slot objects, indexed 0 to 2.
		for (; (x < 3); x++)
		{
			lapig = this.Ilvarbase.posV[x];
			lascriptpedina = ((pedina)lapig.GetComponent("pedina"));
			lascriptpedina.setupWH(this.dimerpedx, this.dimerpedy, this.ofx, ofyofx, x);
			lascriptpedina.risolutiva = false;
		}
		// Level data must be applied before the winner lookup, because ImpostapedineQuadro is what
		// sets pedwinner, posywinner, sidesol and usually numpedine.
		this.ImpostapedineQuadro(numq);
		// Only the piece at pedwinner gets risolutiva set to true, and assegnarisorsa is then
		// called on that one piece.
		lapig = this.Ilvarbase.pedine[varbase.pedwinner];
		lascriptpedina = ((pedina)lapig.GetComponent("pedina"));
		lascriptpedina.risolutiva = true;
		lascriptpedina.assegnarisorsa();
		// Shows the first numpedine pieces and hides the rest up to 16. Level 0, with numpedine 4,
		// shows pedine 0 to 3.
		x = 0;
		for (; (x < varbase.numpedine); x++)
		{
			this.Ilvarbase.pedine[x].SetActive(true);
		}
		x = varbase.numpedine;
		for (; (x < 16); x++)
		{
			this.Ilvarbase.pedine[x].SetActive(false);
		}
		// All three slot objects are hidden first, then the first numvuote of them (2 or 3, from
		// GiveNumVuote) are shown again. Level 5 shows posV 0 and 1.
		x = 0;
		for (; (x < 3); x++)
		{
			this.Ilvarbase.posV[x].SetActive(false);
		}
		x = 0;
		for (; (x < varbase.numvuote); x++)
		{
			this.Ilvarbase.posV[x].SetActive(true);
		}
		// Side flag 1 lays the segment horizontally, 10 pixels from the top. It starts an eighth
		// of dimerpedx in from ofx and is three quarters of dimerpedx long: from 58 + 40 = 98 to
		// 98 + 240 = 338 in the example.
		if ((varbase.sidesol == 1))
		{
			this.x1sol = (this.ofx + (this.dimerpedx / 8));
			this.y1sol = 10;
			this.x2sol = (this.x1sol + ((this.dimerpedx * 3) / 4));
			this.y2sol = this.y1sol;
		}
		else
		{
			// Any other side value lays it vertically, 10 pixels from the left, starting at the
			// row given by the 1-based posywinner. Level 43, with posywinner 4, starts at ofy +
			// 3*dimerpedy + dimerpedx/8.
			this.x1sol = 10;
			this.y1sol = (this.ofy + ((((varbase.posywinner - 1) * this.dimerpedy) + (this.dimerpedx / 8))));
			this.x2sol = this.x1sol;
			this.y2sol = (this.y1sol + ((this.dimerpedx * 3) / 4));
		}
		// The image name depends on the side flag, on the board size along that side and on what
		// varbase dimxvincente or dimyvincente returns. A size that is not listed falls back to
		// basequadro.
		if ((varbase.sidesol == 1))
		{
			x = quadro.dimxPanel;
			
			// If dimxvincente returns neither 1 nor 2, this branch loads nothing and locTex keeps
			// the texture from an earlier call.
			if ((x == 3))
			{
				if ((varbase.dimxvincente() == 1))
				{
					this.locTex = UnityEngine.Resources.Load<UnityEngine.Texture2D>("basequadro_3_3");
				}
				if ((varbase.dimxvincente() == 2))
				{
					this.locTex = UnityEngine.Resources.Load<UnityEngine.Texture2D>("basequadro_3_3_2");
				}
			}
			else if ((x == 4))
			{
				if ((varbase.dimxvincente() == 1))
				{
					this.locTex = UnityEngine.Resources.Load<UnityEngine.Texture2D>("basequadro_4_1");
				}
				if ((varbase.dimxvincente() == 2))
				{
					this.locTex = UnityEngine.Resources.Load<UnityEngine.Texture2D>("basequadro_4_2");
				}
			}
			else if ((x == 5))
			{
				if ((varbase.dimxvincente() == 1))
				{
					this.locTex = UnityEngine.Resources.Load<UnityEngine.Texture2D>("basequadro_5_1");
				}
				if ((varbase.dimxvincente() == 2))
				{
					this.locTex = UnityEngine.Resources.Load<UnityEngine.Texture2D>("basequadro_5_2");
				}
			}
			else if ((x == 6))
			{
				// For 6 along x, both results load the same basequadro_6_2 image.
				if ((varbase.dimxvincente() == 1))
				{
					this.locTex = UnityEngine.Resources.Load<UnityEngine.Texture2D>("basequadro_6_2");
				}
				if ((varbase.dimxvincente() == 2))
				{
					this.locTex = UnityEngine.Resources.Load<UnityEngine.Texture2D>("basequadro_6_2");
				}
			}
			else
			{
				this.locTex = UnityEngine.Resources.Load<UnityEngine.Texture2D>("basequadro");
			}
		}
		else
		{
			x = quadro.dimyPanel;
			
			// Along the left side, only sizes 4 and 5 have their own images. For 4 with a result
			// of 2, a posywinner of 2 picks the basequadro_4_2dc variant. For 5, only a result of
			// 2 loads an image, so level 43 gets basequadro_5_2d when dimyvincente returns 2.
			if ((x == 4))
			{
				if ((varbase.dimyvincente() == 1))
				{
					this.locTex = UnityEngine.Resources.Load<UnityEngine.Texture2D>("basequadro_4_1d");
				}
				if ((varbase.dimyvincente() == 2))
				{
					if ((varbase.posywinner == 2))
					{
						this.locTex = UnityEngine.Resources.Load<UnityEngine.Texture2D>("basequadro_4_2dc");
					}
					else
					{
						this.locTex = UnityEngine.Resources.Load<UnityEngine.Texture2D>("basequadro_4_2d");
					}
				}
			}
			else if ((x == 5))
			{
				if ((varbase.dimyvincente() == 2))
				{
					this.locTex = UnityEngine.Resources.Load<UnityEngine.Texture2D>("basequadro_5_2d");
				}
			}
			else
			{
				this.locTex = UnityEngine.Resources.Load<UnityEngine.Texture2D>("basequadro");
			}
		}
		// Assigns whatever locTex now holds, which may be the texture from an earlier call.
		this.latexture.texture = ((UnityEngine.Texture)this.locTex);
	}
	
	/// <summary>
	/// Sends three level values to the pedina component of one object. tipv 0 picks posV[indice]
	/// and any other value picks pedine[indice]; a1, a2 and a3 go unchanged to pedina.setup.
	/// </summary>
	public virtual void setupsingola(int tipv, int indice, int a1, int a2, int a3)
	{
		UnityEngine.GameObject p;
		pedina sc;
		// Only 0 selects the slot array; ImpostapedineQuadro uses 0 for slots and 1 for pieces.
		if ((tipv == 0))
		{
			p = this.Ilvarbase.posV[indice];
		}
		else
		{
			p = this.Ilvarbase.pedine[indice];
		}
		sc = ((pedina)p.GetComponent("pedina"));
		sc.setup(a1, a2, a3);
	}
	
	/// <summary>
	/// Maps a level number to how many posV slots SetUpQuadro shows: 2 for levels 5, 10, 12, 16 and
	/// the higher levels listed, and 3 otherwise. For every level from 0 to 70 this matches the
	/// number of tipv 0 calls in its ImpostapedineQuadro branch.
	/// </summary>
	public virtual int GiveNumVuote(int numpan)
	{
		int locv = 0;
		int y = numpan;
		if ((y == 0))
		{
			locv = 3;
		}
		else if ((y == 1))
		{
			locv = 3;
		}
		else if ((y == 2))
		{
			locv = 3;
		}
		else if ((y == 3))
		{
			locv = 3;
		}
		else if ((y == 4))
		{
			locv = 3;
		}
		else if ((y == 5))
		{
			locv = 2;
		}
		else if ((y == 6))
		{
			locv = 3;
		}
		else if ((y == 7))
		{
			locv = 3;
		}
		else if ((y == 8))
		{
			locv = 3;
		}
		else if ((y == 9))
		{
			locv = 3;
		}
		else if ((y == 10))
		{
			locv = 2;
		}
		else if ((y == 11))
		{
			locv = 3;
		}
		else if ((y == 12))
		{
			locv = 2;
		}
		else if ((y == 13))
		{
			locv = 3;
		}
		else if ((y == 14))
		{
			locv = 3;
		}
		else if ((y == 15))
		{
			locv = 3;
		}
		else if ((y == 16))
		{
			locv = 2;
		}
		else if ((y == 17))
		{
			locv = 3;
		}
		else if ((y == 18))
		{
			locv = 3;
		}
		else if ((y == 19))
		{
			locv = 3;
		}
		else if ((y == 20))
		{
			locv = 3;
		}
		else if (((y == 23) || 
					((y == 52) || 
					((y == 28) || 
					((y == 30) || 
					((y == 32) || 
					((y == 38) || 
					((y == 40) || 
					((y == 42) || 
					((y == 44) || 
					((y == 45) || 
					((y == 48) || 
					((y == 49) || 
					((y == 50) || 
					((y == 53) || 
					((y == 54) || 
					((y == 55) || 
					((y == 56) || 
					((y == 58) || 
					((y == 59) || 
					((y == 60) || 
					((y == 61) || 
					((y == 62) || 
					((y == 63) || 
					((y == 65) || 
					((y == 66) || 
					((y == 67) || 
					((y == 68) || 
					((y == 69) || 
					((y == 70) || (y == 27)))))))))))))))))))))))))))))))
		{
			// The levels in this list are not in numeric order; each of them has two slots.
			locv = 2;
		}
		else
		{
			// Any level not matched above, including negative numbers and numbers above 70, gets
			// 3.
			locv = 3;
		}
		return locv;
	}
	
	/// <summary>
	/// Maps a level number to dimxPanel. It gives 3 or 4 for levels 0 to 20, 4 for 22, 23, 24, 28,
	/// 30 and 38, 6 for 50 and 57, and 5 for everything else, so the result always lies between 3
	/// and 6.
	/// </summary>
	public virtual int GiveDimX(int numpan)
	{
		int locv = 0;
		int y = numpan;
		if ((y == 0))
		{
			locv = 3;
		}
		else if ((y == 1))
		{
			locv = 3;
		}
		else if ((y == 2))
		{
			locv = 4;
		}
		else if ((y == 3))
		{
			locv = 3;
		}
		else if ((y == 4))
		{
			locv = 3;
		}
		else if ((y == 5))
		{
			locv = 3;
		}
		else if ((y == 6))
		{
			locv = 3;
		}
		else if ((y == 7))
		{
			locv = 3;
		}
		else if ((y == 8))
		{
			locv = 3;
		}
		else if ((y == 9))
		{
			locv = 4;
		}
		else if ((y == 10))
		{
			locv = 3;
		}
		else if ((y == 11))
		{
			locv = 4;
		}
		else if ((y == 12))
		{
			locv = 4;
		}
		else if ((y == 13))
		{
			locv = 3;
		}
		else if ((y == 14))
		{
			locv = 4;
		}
		else if ((y == 15))
		{
			locv = 4;
		}
		else if ((y == 16))
		{
			locv = 4;
		}
		else if ((y == 17))
		{
			locv = 4;
		}
		else if ((y == 18))
		{
			locv = 4;
		}
		else if ((y == 19))
		{
			locv = 4;
		}
		else if ((y == 20))
		{
			locv = 4;
		}
		else if (((y == 22) || 
					((y == 23) || 
					((y == 24) || 
					((y == 30) || 
					((y == 38) || (y == 28)))))))
		{
			locv = 4;
		}
		else if (((y == 50) || (y == 57)))
		{
			// Level 50 gets 6 along x and 4 along y; its setupsingola calls use second values up
			// to 6 and third values up to 4.
			locv = 6;
		}
		else
		{
			// Level 21 and every other number not listed end up here with 5; level 21's second
			// values reach 5.
			locv = 5;
		}
		return locv;
	}
	
	/// <summary>
	/// Maps a level number to dimyPanel. It gives 3 for levels 0 to 17 and for 23, 26, 28 and 29, 4
	/// for 18 to 20, 5 for 41, 43, 45, 46 and 67, and 4 for everything else.
	/// </summary>
	public virtual int GiveDimY(int numpan)
	{
		int locv = 0;
		int y = numpan;
		if ((y == 0))
		{
			locv = 3;
		}
		else if ((y == 1))
		{
			locv = 3;
		}
		else if ((y == 2))
		{
			locv = 3;
		}
		else if ((y == 3))
		{
			locv = 3;
		}
		else if ((y == 4))
		{
			locv = 3;
		}
		else if ((y == 5))
		{
			locv = 3;
		}
		else if ((y == 6))
		{
			locv = 3;
		}
		else if ((y == 7))
		{
			locv = 3;
		}
		else if ((y == 8))
		{
			locv = 3;
		}
		else if ((y == 9))
		{
			locv = 3;
		}
		else if ((y == 10))
		{
			locv = 3;
		}
		else if ((y == 11))
		{
			locv = 3;
		}
		else if ((y == 12))
		{
			locv = 3;
		}
		else if ((y == 13))
		{
			locv = 3;
		}
		else if ((y == 14))
		{
			locv = 3;
		}
		else if ((y == 15))
		{
			locv = 3;
		}
		else if ((y == 16))
		{
			locv = 3;
		}
		else if ((y == 17))
		{
			locv = 3;
		}
		else if ((y == 18))
		{
			locv = 4;
		}
		else if ((y == 19))
		{
			locv = 4;
		}
		else if ((y == 20))
		{
			locv = 4;
		}
		else if (((y == 23) || 
					((y == 26) || 
					((y == 28) || (y == 29)))))
		{
			locv = 3;
		}
		else if (((y == 41) || 
					((y == 43) || 
					((y == 45) || 
					((y == 46) || (y == 67))))))
		{
			// These five levels are the only ones whose setupsingola calls use a third value of 5.
			locv = 5;
		}
		else
		{
			locv = 4;
		}
		return locv;
	}
	
	/// <summary>
	/// Holds the placement table for levels 0 to 70, plus one shared branch for any other number.
	/// Each branch first sets up the posV slots (tipv 0, first value 0) and then the pedine (tipv
	/// 1). It then stores in varbase the winning pedine index, the 1-based row posywinner used for
	/// the side segment, the side flag sidesol and, in most branches, numpedine, which decides how
	/// many pieces SetUpQuadro enables.
	/// </summary>
	public virtual void ImpostapedineQuadro(int numq)
	{
		int lx = numq;
		if ((lx == 0))
		{
			// Level 0 (3 by 3) has three slots and four enabled pieces. pedine[1] is the winner,
			// and side flag 1 puts the segment along the top.
			this.setupsingola(0, 0, 0, 2, 1);
			this.setupsingola(0, 1, 0, 1, 3);
			this.setupsingola(0, 2, 0, 2, 3);
			this.setupsingola(1, 0, 8, 1, 1);
			this.setupsingola(1, 1, 1, 3, 3);
			this.setupsingola(1, 2, 1, 3, 2);
			this.setupsingola(1, 3, 1, 3, 1);
			varbase.pedwinner = 1;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 4;
		}
		else if ((lx == 1))
		{
			this.setupsingola(0, 0, 0, 1, 1);
			this.setupsingola(0, 1, 0, 3, 1);
			this.setupsingola(0, 2, 0, 1, 3);
			this.setupsingola(1, 0, 8, 2, 2);
			this.setupsingola(1, 1, 1, 3, 2);
			this.setupsingola(1, 2, 1, 2, 1);
			this.setupsingola(1, 3, 1, 1, 2);
			varbase.pedwinner = 1;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 4;
		}
		else if ((lx == 2))
		{
			this.setupsingola(0, 0, 0, 1, 1);
			this.setupsingola(0, 1, 0, 2, 2);
			this.setupsingola(0, 2, 0, 4, 1);
			this.setupsingola(1, 0, 2, 3, 2);
			this.setupsingola(1, 1, 2, 1, 3);
			this.setupsingola(1, 2, 1, 1, 2);
			this.setupsingola(1, 3, 1, 2, 1);
			this.setupsingola(1, 4, 1, 3, 1);
			this.setupsingola(1, 5, 2, 3, 3);
			varbase.pedwinner = 0;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 6;
		}
		else if ((lx == 3))
		{
			this.setupsingola(0, 0, 0, 1, 1);
			this.setupsingola(0, 1, 0, 1, 2);
			this.setupsingola(0, 2, 0, 3, 2);
			this.setupsingola(1, 0, 2, 2, 3);
			this.setupsingola(1, 1, 1, 1, 3);
			this.setupsingola(1, 2, 1, 2, 1);
			this.setupsingola(1, 3, 1, 3, 1);
			this.setupsingola(1, 4, 1, 2, 2);
			varbase.pedwinner = 0;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 5;
		}
		else if ((lx == 4))
		{
			this.setupsingola(0, 0, 0, 1, 1);
			this.setupsingola(0, 1, 0, 3, 1);
			this.setupsingola(0, 2, 0, 2, 3);
			this.setupsingola(1, 0, 6, 1, 2);
			this.setupsingola(1, 1, 1, 3, 3);
			this.setupsingola(1, 2, 1, 3, 2);
			this.setupsingola(1, 3, 1, 1, 3);
			varbase.pedwinner = 1;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 4;
		}
		else if ((lx == 5))
		{
			// Level 5 sets up only posV 0 and 1, matching the two slots GiveNumVuote returns for
			// it.
			this.setupsingola(0, 0, 0, 1, 1);
			this.setupsingola(0, 1, 0, 1, 3);
			this.setupsingola(1, 0, 4, 2, 2);
			this.setupsingola(1, 1, 1, 2, 1);
			this.setupsingola(1, 2, 1, 3, 1);
			this.setupsingola(1, 3, 1, 1, 2);
			varbase.pedwinner = 0;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 4;
		}
		else if ((lx == 6))
		{
			this.setupsingola(0, 0, 0, 1, 1);
			this.setupsingola(0, 1, 0, 3, 3);
			this.setupsingola(0, 2, 0, 2, 2);
			this.setupsingola(1, 0, 1, 1, 2);
			this.setupsingola(1, 1, 2, 1, 3);
			this.setupsingola(1, 2, 1, 3, 2);
			this.setupsingola(1, 3, 1, 2, 1);
			this.setupsingola(1, 4, 1, 3, 1);
			varbase.pedwinner = 1;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 5;
		}
		else if ((lx == 7))
		{
			this.setupsingola(0, 0, 0, 3, 1);
			this.setupsingola(0, 1, 0, 3, 3);
			this.setupsingola(0, 2, 0, 1, 2);
			this.setupsingola(1, 0, 1, 1, 1);
			this.setupsingola(1, 1, 7, 2, 2);
			this.setupsingola(1, 2, 1, 2, 1);
			this.setupsingola(1, 3, 1, 1, 3);
			varbase.pedwinner = 1;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 4;
		}
		else if ((lx == 8))
		{
			this.setupsingola(0, 0, 0, 1, 1);
			this.setupsingola(0, 1, 0, 3, 1);
			this.setupsingola(0, 2, 0, 1, 2);
			this.setupsingola(1, 0, 1, 2, 1);
			this.setupsingola(1, 1, 3, 3, 2);
			this.setupsingola(1, 2, 1, 2, 2);
			this.setupsingola(1, 3, 1, 2, 3);
			this.setupsingola(1, 4, 1, 1, 3);
			varbase.pedwinner = 1;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 5;
		}
		else if ((lx == 9))
		{
			this.setupsingola(0, 0, 0, 1, 1);
			this.setupsingola(0, 1, 0, 3, 3);
			this.setupsingola(0, 2, 0, 2, 2);
			this.setupsingola(1, 0, 7, 3, 1);
			this.setupsingola(1, 1, 1, 4, 2);
			this.setupsingola(1, 2, 1, 4, 3);
			this.setupsingola(1, 3, 2, 1, 3);
			this.setupsingola(1, 4, 1, 2, 1);
			this.setupsingola(1, 5, 1, 1, 2);
			varbase.pedwinner = 1;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 6;
		}
		else if ((lx == 10))
		{
			this.setupsingola(0, 0, 0, 3, 1);
			this.setupsingola(0, 1, 0, 1, 1);
			this.setupsingola(1, 0, 1, 2, 1);
			this.setupsingola(1, 1, 3, 3, 2);
			this.setupsingola(1, 2, 1, 1, 2);
			this.setupsingola(1, 3, 1, 2, 2);
			this.setupsingola(1, 4, 1, 2, 3);
			this.setupsingola(1, 5, 1, 1, 3);
			varbase.pedwinner = 1;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 6;
		}
		else if ((lx == 11))
		{
			this.setupsingola(0, 0, 0, 1, 1);
			this.setupsingola(0, 1, 0, 3, 1);
			this.setupsingola(0, 2, 0, 2, 3);
			this.setupsingola(1, 0, 2, 1, 2);
			this.setupsingola(1, 1, 1, 4, 2);
			this.setupsingola(1, 2, 1, 2, 1);
			this.setupsingola(1, 3, 1, 4, 1);
			this.setupsingola(1, 4, 1, 3, 2);
			this.setupsingola(1, 5, 1, 1, 3);
			this.setupsingola(1, 6, 2, 3, 3);
			varbase.pedwinner = 1;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 7;
		}
		else if ((lx == 12))
		{
			this.setupsingola(0, 0, 0, 1, 2);
			this.setupsingola(0, 1, 0, 2, 1);
			this.setupsingola(1, 0, 1, 1, 1);
			this.setupsingola(1, 1, 2, 2, 2);
			this.setupsingola(1, 2, 2, 3, 1);
			this.setupsingola(1, 3, 1, 3, 3);
			this.setupsingola(1, 4, 3, 4, 2);
			this.setupsingola(1, 5, 1, 1, 3);
			this.setupsingola(1, 6, 1, 2, 3);
			varbase.pedwinner = 3;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 7;
		}
		else if ((lx == 13))
		{
			this.setupsingola(0, 0, 0, 1, 1);
			this.setupsingola(0, 1, 0, 3, 2);
			this.setupsingola(0, 2, 0, 2, 3);
			this.setupsingola(1, 0, 2, 2, 1);
			this.setupsingola(1, 1, 1, 3, 3);
			this.setupsingola(1, 2, 1, 2, 2);
			this.setupsingola(1, 3, 1, 1, 2);
			this.setupsingola(1, 4, 1, 1, 3);
			varbase.pedwinner = 1;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 5;
		}
		else if ((lx == 14))
		{
			this.setupsingola(0, 0, 0, 4, 1);
			this.setupsingola(0, 1, 0, 4, 3);
			this.setupsingola(0, 2, 0, 2, 2);
			this.setupsingola(1, 0, 1, 1, 1);
			this.setupsingola(1, 1, 2, 2, 3);
			this.setupsingola(1, 2, 2, 3, 2);
			this.setupsingola(1, 3, 2, 2, 1);
			this.setupsingola(1, 4, 1, 1, 2);
			this.setupsingola(1, 5, 1, 1, 3);
			varbase.pedwinner = 1;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 6;
		}
		else if ((lx == 15))
		{
			this.setupsingola(0, 0, 0, 1, 1);
			this.setupsingola(0, 1, 0, 4, 1);
			this.setupsingola(0, 2, 0, 4, 3);
			this.setupsingola(1, 0, 1, 2, 1);
			this.setupsingola(1, 1, 2, 1, 3);
			this.setupsingola(1, 2, 2, 1, 2);
			this.setupsingola(1, 3, 3, 3, 2);
			this.setupsingola(1, 4, 1, 3, 1);
			this.setupsingola(1, 5, 1, 4, 2);
			varbase.pedwinner = 1;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 6;
		}
		else if ((lx == 16))
		{
			this.setupsingola(0, 0, 0, 1, 1);
			this.setupsingola(0, 1, 0, 3, 1);
			this.setupsingola(1, 0, 1, 2, 1);
			this.setupsingola(1, 1, 2, 1, 2);
			this.setupsingola(1, 2, 2, 3, 2);
			this.setupsingola(1, 3, 1, 4, 1);
			this.setupsingola(1, 4, 1, 1, 3);
			this.setupsingola(1, 5, 1, 2, 3);
			this.setupsingola(1, 6, 1, 3, 3);
			this.setupsingola(1, 7, 1, 4, 3);
			varbase.pedwinner = 7;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 8;
		}
		else if ((lx == 17))
		{
			this.setupsingola(0, 0, 0, 3, 1);
			this.setupsingola(0, 1, 0, 3, 3);
			this.setupsingola(0, 2, 0, 2, 2);
			this.setupsingola(1, 0, 1, 1, 1);
			this.setupsingola(1, 1, 1, 2, 1);
			this.setupsingola(1, 2, 1, 1, 2);
			this.setupsingola(1, 3, 3, 4, 2);
			this.setupsingola(1, 4, 1, 4, 1);
			this.setupsingola(1, 5, 1, 3, 2);
			this.setupsingola(1, 6, 1, 2, 3);
			this.setupsingola(1, 7, 1, 1, 3);
			varbase.pedwinner = 3;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 8;
		}
		else if ((lx == 18))
		{
			// Level 18 is the first level that is 4 along y; its third values reach 4, and
			// numpedine 11 enables its pieces, pedine 0 to 10.
			this.setupsingola(0, 0, 0, 3, 2);
			this.setupsingola(0, 1, 0, 2, 1);
			this.setupsingola(0, 2, 0, 4, 4);
			this.setupsingola(1, 0, 1, 1, 1);
			this.setupsingola(1, 1, 3, 4, 2);
			this.setupsingola(1, 2, 1, 4, 1);
			this.setupsingola(1, 3, 1, 3, 1);
			this.setupsingola(1, 4, 1, 3, 3);
			this.setupsingola(1, 5, 2, 1, 3);
			this.setupsingola(1, 6, 1, 1, 2);
			this.setupsingola(1, 7, 1, 2, 2);
			this.setupsingola(1, 8, 1, 1, 4);
			this.setupsingola(1, 9, 1, 2, 4);
			this.setupsingola(1, 10, 1, 3, 4);
			varbase.pedwinner = 1;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 11;
		}
		else if ((lx == 19))
		{
			this.setupsingola(0, 0, 0, 4, 4);
			this.setupsingola(0, 1, 0, 1, 4);
			this.setupsingola(0, 2, 0, 2, 4);
			this.setupsingola(1, 0, 3, 3, 3);
			this.setupsingola(1, 1, 2, 1, 2);
			this.setupsingola(1, 2, 2, 1, 3);
			this.setupsingola(1, 3, 2, 3, 1);
			this.setupsingola(1, 4, 1, 2, 1);
			this.setupsingola(1, 5, 1, 3, 2);
			this.setupsingola(1, 6, 3, 4, 2);
			this.setupsingola(1, 7, 1, 1, 1);
			varbase.pedwinner = 0;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 8;
		}
		else if ((lx == 20))
		{
			this.setupsingola(0, 0, 0, 1, 1);
			this.setupsingola(0, 1, 0, 3, 2);
			this.setupsingola(0, 2, 0, 3, 4);
			this.setupsingola(1, 0, 1, 2, 1);
			this.setupsingola(1, 1, 3, 4, 1);
			this.setupsingola(1, 2, 1, 3, 1);
			this.setupsingola(1, 3, 4, 1, 2);
			this.setupsingola(1, 4, 1, 3, 3);
			this.setupsingola(1, 5, 1, 4, 3);
			this.setupsingola(1, 6, 1, 4, 4);
			this.setupsingola(1, 7, 1, 1, 4);
			this.setupsingola(1, 8, 1, 2, 4);
			varbase.pedwinner = 1;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 9;
		}
		else if ((lx == 21))
		{
			this.setupsingola(0, 0, 0, 2, 3);
			this.setupsingola(0, 1, 0, 4, 3);
			this.setupsingola(0, 2, 0, 5, 2);
			this.setupsingola(1, 0, 3, 1, 1);
			this.setupsingola(1, 1, 2, 2, 1);
			this.setupsingola(1, 2, 1, 4, 1);
			this.setupsingola(1, 3, 1, 5, 1);
			this.setupsingola(1, 4, 1, 2, 2);
			this.setupsingola(1, 5, 3, 3, 2);
			this.setupsingola(1, 6, 1, 4, 2);
			this.setupsingola(1, 7, 1, 1, 3);
			this.setupsingola(1, 8, 1, 5, 3);
			this.setupsingola(1, 9, 2, 1, 4);
			this.setupsingola(1, 10, 1, 3, 4);
			this.setupsingola(1, 11, 2, 4, 4);
			varbase.pedwinner = 11;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 12;
		}
		else if ((lx == 22))
		{
			this.setupsingola(0, 0, 0, 1, 1);
			this.setupsingola(0, 1, 0, 3, 2);
			this.setupsingola(0, 2, 0, 3, 4);
			this.setupsingola(1, 0, 2, 2, 1);
			this.setupsingola(1, 1, 1, 4, 1);
			this.setupsingola(1, 2, 2, 1, 2);
			this.setupsingola(1, 3, 1, 4, 2);
			this.setupsingola(1, 4, 1, 1, 3);
			this.setupsingola(1, 5, 3, 2, 3);
			this.setupsingola(1, 6, 9, 3, 3);
			this.setupsingola(1, 7, 1, 1, 4);
			varbase.pedwinner = 6;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 8;
		}
		else if ((lx == 23))
		{
			this.setupsingola(0, 0, 0, 1, 1);
			this.setupsingola(0, 1, 0, 3, 2);
			this.setupsingola(1, 0, 2, 2, 1);
			this.setupsingola(1, 1, 1, 4, 1);
			this.setupsingola(1, 2, 3, 1, 2);
			this.setupsingola(1, 3, 1, 2, 2);
			this.setupsingola(1, 4, 1, 4, 2);
			this.setupsingola(1, 5, 1, 2, 3);
			this.setupsingola(1, 6, 2, 3, 3);
			varbase.pedwinner = 6;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 7;
		}
		else if ((lx == 24))
		{
			this.setupsingola(0, 0, 0, 1, 1);
			this.setupsingola(0, 1, 0, 1, 3);
			this.setupsingola(0, 2, 0, 2, 4);
			this.setupsingola(1, 0, 1, 2, 1);
			this.setupsingola(1, 1, 3, 3, 1);
			this.setupsingola(1, 2, 3, 4, 1);
			this.setupsingola(1, 3, 1, 1, 2);
			this.setupsingola(1, 4, 1, 2, 2);
			this.setupsingola(1, 5, 2, 2, 3);
			this.setupsingola(1, 6, 1, 1, 4);
			this.setupsingola(1, 7, 6, 3, 4);
			varbase.pedwinner = 7;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 8;
		}
		else if ((lx == 25))
		{
			this.setupsingola(0, 0, 0, 3, 1);
			this.setupsingola(0, 1, 0, 2, 3);
			this.setupsingola(0, 2, 0, 3, 4);
			this.setupsingola(1, 0, 1, 1, 1);
			this.setupsingola(1, 1, 3, 2, 1);
			this.setupsingola(1, 2, 2, 4, 1);
			this.setupsingola(1, 3, 1, 1, 2);
			this.setupsingola(1, 4, 7, 3, 2);
			this.setupsingola(1, 5, 1, 5, 2);
			this.setupsingola(1, 6, 8, 1, 3);
			this.setupsingola(1, 7, 1, 4, 3);
			this.setupsingola(1, 8, 6, 4, 4);
			varbase.pedwinner = 7;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 9;
		}
		else if ((lx == 26))
		{
			this.setupsingola(0, 0, 0, 1, 1);
			this.setupsingola(0, 1, 0, 3, 1);
			this.setupsingola(0, 2, 0, 2, 2);
			this.setupsingola(1, 0, 1, 2, 1);
			this.setupsingola(1, 1, 9, 4, 1);
			this.setupsingola(1, 2, 8, 1, 2);
			this.setupsingola(1, 3, 2, 3, 2);
			this.setupsingola(1, 4, 1, 3, 3);
			this.setupsingola(1, 5, 2, 4, 3);
			varbase.pedwinner = 5;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 6;
		}
		else if ((lx == 27))
		{
			// Level 27 uses 15 of the 16 pedine, and numpedine 15 enables indices 0 to 14.
			this.setupsingola(0, 0, 0, 2, 2);
			this.setupsingola(0, 1, 0, 1, 4);
			this.setupsingola(1, 0, 1, 1, 1);
			this.setupsingola(1, 1, 2, 2, 1);
			this.setupsingola(1, 2, 1, 4, 1);
			this.setupsingola(1, 3, 1, 5, 1);
			this.setupsingola(1, 4, 1, 1, 2);
			this.setupsingola(1, 5, 1, 3, 2);
			this.setupsingola(1, 6, 1, 4, 2);
			this.setupsingola(1, 7, 1, 5, 2);
			this.setupsingola(1, 8, 2, 1, 3);
			this.setupsingola(1, 9, 1, 3, 3);
			this.setupsingola(1, 10, 1, 4, 3);
			this.setupsingola(1, 11, 1, 5, 3);
			this.setupsingola(1, 12, 1, 2, 4);
			this.setupsingola(1, 13, 1, 3, 4);
			this.setupsingola(1, 14, 2, 4, 4);
			varbase.pedwinner = 14;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 15;
		}
		else if ((lx == 28))
		{
			this.setupsingola(0, 0, 0, 2, 1);
			this.setupsingola(0, 1, 0, 4, 3);
			this.setupsingola(1, 0, 1, 1, 1);
			this.setupsingola(1, 1, 1, 3, 1);
			this.setupsingola(1, 2, 1, 4, 1);
			this.setupsingola(1, 3, 7, 1, 2);
			this.setupsingola(1, 4, 1, 3, 2);
			this.setupsingola(1, 5, 1, 4, 2);
			this.setupsingola(1, 6, 2, 2, 3);
			varbase.pedwinner = 6;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 7;
		}
		else if ((lx == 29))
		{
			this.setupsingola(0, 0, 0, 3, 1);
			this.setupsingola(0, 1, 0, 3, 3);
			this.setupsingola(0, 2, 0, 1, 2);
			this.setupsingola(1, 0, 2, 1, 1);
			this.setupsingola(1, 1, 2, 4, 1);
			this.setupsingola(1, 2, 2, 2, 2);
			this.setupsingola(1, 3, 2, 1, 3);
			this.setupsingola(1, 4, 3, 4, 2);
			this.setupsingola(1, 5, 1, 5, 2);
			this.setupsingola(1, 6, 1, 5, 3);
			varbase.pedwinner = 6;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 7;
		}
		else if ((lx == 30))
		{
			this.setupsingola(0, 0, 0, 1, 1);
			this.setupsingola(0, 1, 0, 1, 3);
			this.setupsingola(1, 0, 2, 2, 1);
			this.setupsingola(1, 1, 3, 4, 1);
			this.setupsingola(1, 2, 1, 1, 2);
			this.setupsingola(1, 3, 3, 2, 2);
			this.setupsingola(1, 4, 3, 3, 2);
			this.setupsingola(1, 5, 1, 4, 3);
			this.setupsingola(1, 6, 1, 1, 4);
			this.setupsingola(1, 7, 1, 2, 4);
			this.setupsingola(1, 8, 2, 3, 4);
			varbase.pedwinner = 8;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 9;
		}
		else if ((lx == 31))
		{
			this.setupsingola(0, 0, 0, 3, 1);
			this.setupsingola(0, 1, 0, 1, 2);
			this.setupsingola(0, 2, 0, 4, 3);
			this.setupsingola(1, 0, 2, 1, 1);
			this.setupsingola(1, 1, 2, 4, 1);
			this.setupsingola(1, 2, 4, 2, 2);
			this.setupsingola(1, 3, 1, 4, 2);
			this.setupsingola(1, 4, 3, 5, 2);
			this.setupsingola(1, 5, 3, 1, 3);
			this.setupsingola(1, 6, 1, 2, 4);
			this.setupsingola(1, 7, 1, 3, 4);
			this.setupsingola(1, 8, 2, 4, 4);
			varbase.pedwinner = 8;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 9;
		}
		else if ((lx == 32))
		{
			this.setupsingola(0, 0, 0, 3, 2);
			this.setupsingola(0, 1, 0, 1, 3);
			this.setupsingola(1, 0, 1, 1, 1);
			this.setupsingola(1, 1, 3, 2, 1);
			this.setupsingola(1, 2, 1, 3, 1);
			this.setupsingola(1, 3, 4, 4, 1);
			this.setupsingola(1, 4, 1, 1, 2);
			this.setupsingola(1, 5, 1, 2, 3);
			this.setupsingola(1, 6, 3, 3, 3);
			this.setupsingola(1, 7, 1, 4, 3);
			this.setupsingola(1, 8, 1, 5, 3);
			this.setupsingola(1, 9, 1, 1, 4);
			this.setupsingola(1, 10, 1, 2, 4);
			this.setupsingola(1, 11, 2, 4, 4);
			varbase.pedwinner = 11;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 12;
		}
		else if ((lx == 33))
		{
			this.setupsingola(0, 0, 0, 3, 1);
			this.setupsingola(0, 1, 0, 1, 2);
			this.setupsingola(0, 2, 0, 3, 4);
			this.setupsingola(1, 0, 1, 1, 1);
			this.setupsingola(1, 1, 1, 2, 1);
			this.setupsingola(1, 2, 2, 4, 1);
			this.setupsingola(1, 3, 8, 2, 2);
			this.setupsingola(1, 4, 9, 3, 2);
			this.setupsingola(1, 5, 3, 5, 2);
			this.setupsingola(1, 6, 1, 1, 3);
			this.setupsingola(1, 7, 1, 1, 4);
			this.setupsingola(1, 8, 1, 2, 4);
			this.setupsingola(1, 9, 2, 4, 4);
			varbase.pedwinner = 9;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 10;
		}
		else if ((lx == 34))
		{
			this.setupsingola(0, 0, 0, 1, 2);
			this.setupsingola(0, 1, 0, 3, 2);
			this.setupsingola(0, 2, 0, 3, 4);
			this.setupsingola(1, 0, 5, 1, 1);
			this.setupsingola(1, 1, 1, 4, 1);
			this.setupsingola(1, 2, 1, 5, 1);
			this.setupsingola(1, 3, 1, 2, 2);
			this.setupsingola(1, 4, 1, 4, 2);
			this.setupsingola(1, 5, 3, 5, 2);
			this.setupsingola(1, 6, 2, 1, 3);
			this.setupsingola(1, 7, 2, 3, 3);
			this.setupsingola(1, 8, 2, 1, 4);
			this.setupsingola(1, 9, 2, 4, 4);
			varbase.pedwinner = 5;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 10;
		}
		else if ((lx == 35))
		{
			this.setupsingola(0, 0, 0, 5, 1);
			this.setupsingola(0, 1, 0, 1, 4);
			this.setupsingola(0, 2, 0, 5, 4);
			this.setupsingola(1, 0, 1, 1, 1);
			this.setupsingola(1, 1, 1, 2, 1);
			this.setupsingola(1, 2, 7, 3, 1);
			this.setupsingola(1, 3, 2, 1, 2);
			this.setupsingola(1, 4, 9, 4, 2);
			this.setupsingola(1, 5, 1, 1, 3);
			this.setupsingola(1, 6, 2, 2, 3);
			this.setupsingola(1, 7, 1, 4, 3);
			this.setupsingola(1, 8, 1, 2, 4);
			this.setupsingola(1, 9, 2, 3, 4);
			varbase.pedwinner = 4;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 10;
		}
		else if ((lx == 36))
		{
			this.setupsingola(0, 0, 0, 3, 1);
			this.setupsingola(0, 1, 0, 5, 1);
			this.setupsingola(0, 2, 0, 2, 4);
			this.setupsingola(1, 0, 7, 1, 1);
			this.setupsingola(1, 1, 3, 4, 1);
			this.setupsingola(1, 2, 2, 2, 2);
			this.setupsingola(1, 3, 3, 5, 2);
			this.setupsingola(1, 4, 2, 1, 3);
			this.setupsingola(1, 5, 2, 3, 3);
			this.setupsingola(1, 6, 1, 1, 4);
			this.setupsingola(1, 7, 1, 3, 4);
			this.setupsingola(1, 8, 2, 4, 4);
			varbase.pedwinner = 8;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 9;
		}
		else if ((lx == 37))
		{
			this.setupsingola(0, 0, 0, 1, 1);
			this.setupsingola(0, 1, 0, 5, 1);
			this.setupsingola(0, 2, 0, 3, 2);
			this.setupsingola(1, 0, 6, 1, 2);
			this.setupsingola(1, 1, 1, 3, 1);
			this.setupsingola(1, 2, 1, 4, 1);
			this.setupsingola(1, 3, 2, 4, 2);
			this.setupsingola(1, 4, 1, 1, 3);
			this.setupsingola(1, 5, 2, 2, 3);
			this.setupsingola(1, 6, 7, 4, 3);
			this.setupsingola(1, 7, 2, 1, 4);
			this.setupsingola(1, 8, 1, 3, 4);
			this.setupsingola(1, 9, 1, 5, 4);
			varbase.pedwinner = 9;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 10;
		}
		else if ((lx == 38))
		{
			this.setupsingola(0, 0, 0, 2, 1);
			this.setupsingola(0, 1, 0, 4, 2);
			this.setupsingola(1, 0, 1, 1, 1);
			this.setupsingola(1, 1, 2, 3, 1);
			this.setupsingola(1, 2, 1, 1, 2);
			this.setupsingola(1, 3, 1, 2, 2);
			this.setupsingola(1, 4, 3, 3, 2);
			this.setupsingola(1, 5, 2, 1, 3);
			this.setupsingola(1, 6, 3, 4, 3);
			this.setupsingola(1, 7, 1, 1, 4);
			this.setupsingola(1, 8, 1, 2, 4);
			this.setupsingola(1, 9, 1, 3, 4);
			varbase.pedwinner = 6;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 10;
		}
		else if ((lx == 39))
		{
			this.setupsingola(0, 0, 0, 4, 1);
			this.setupsingola(0, 1, 0, 3, 3);
			this.setupsingola(0, 2, 0, 2, 4);
			this.setupsingola(1, 0, 1, 1, 1);
			this.setupsingola(1, 1, 7, 2, 1);
			this.setupsingola(1, 2, 1, 5, 1);
			this.setupsingola(1, 3, 1, 1, 2);
			this.setupsingola(1, 4, 1, 3, 2);
			this.setupsingola(1, 5, 9, 4, 2);
			this.setupsingola(1, 6, 2, 1, 3);
			this.setupsingola(1, 7, 6, 3, 4);
			this.setupsingola(1, 8, 1, 1, 4);
			this.setupsingola(1, 9, 1, 5, 4);
			varbase.pedwinner = 9;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 10;
		}
		else if ((lx == 40))
		{
			this.setupsingola(0, 0, 0, 3, 1);
			this.setupsingola(0, 1, 0, 3, 4);
			this.setupsingola(1, 0, 1, 1, 1);
			this.setupsingola(1, 1, 1, 2, 1);
			this.setupsingola(1, 2, 2, 4, 1);
			this.setupsingola(1, 3, 1, 1, 2);
			this.setupsingola(1, 4, 8, 2, 2);
			this.setupsingola(1, 5, 9, 3, 2);
			this.setupsingola(1, 6, 1, 5, 2);
			this.setupsingola(1, 7, 1, 1, 3);
			this.setupsingola(1, 8, 1, 5, 3);
			this.setupsingola(1, 9, 1, 1, 4);
			this.setupsingola(1, 10, 1, 2, 4);
			this.setupsingola(1, 11, 2, 4, 4);
			varbase.pedwinner = 11;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 12;
		}
		else if ((lx == 41))
		{
			this.setupsingola(0, 0, 0, 1, 1);
			this.setupsingola(0, 1, 0, 3, 2);
			this.setupsingola(0, 2, 0, 1, 5);
			this.setupsingola(1, 0, 2, 2, 1);
			this.setupsingola(1, 1, 2, 4, 1);
			this.setupsingola(1, 2, 1, 1, 2);
			this.setupsingola(1, 3, 1, 2, 2);
			this.setupsingola(1, 4, 1, 4, 2);
			this.setupsingola(1, 5, 1, 5, 2);
			this.setupsingola(1, 6, 4, 1, 3);
			this.setupsingola(1, 7, 4, 4, 3);
			this.setupsingola(1, 8, 3, 3, 3);
			this.setupsingola(1, 9, 1, 2, 5);
			this.setupsingola(1, 10, 1, 3, 5);
			this.setupsingola(1, 11, 2, 4, 5);
			varbase.pedwinner = 11;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 12;
		}
		else if ((lx == 42))
		{
			this.setupsingola(0, 0, 0, 2, 3);
			this.setupsingola(0, 1, 0, 1, 4);
			this.setupsingola(1, 0, 1, 1, 1);
			this.setupsingola(1, 1, 1, 2, 1);
			this.setupsingola(1, 2, 2, 3, 1);
			this.setupsingola(1, 3, 1, 5, 1);
			this.setupsingola(1, 4, 1, 1, 2);
			this.setupsingola(1, 5, 2, 2, 2);
			this.setupsingola(1, 6, 9, 4, 2);
			this.setupsingola(1, 7, 1, 1, 3);
			this.setupsingola(1, 8, 2, 3, 3);
			this.setupsingola(1, 9, 2, 2, 4);
			this.setupsingola(1, 10, 1, 4, 4);
			this.setupsingola(1, 11, 1, 5, 4);
			varbase.pedwinner = 6;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 12;
		}
		else if ((lx == 43))
		{
			// Level 43 is the first level with side flag 2. posywinner 4 places the left segment
			// three rows below ofy, and with dimyPanel 5 it can load basequadro_5_2d.
			this.setupsingola(0, 0, 0, 1, 2);
			this.setupsingola(0, 1, 0, 4, 5);
			this.setupsingola(0, 2, 0, 5, 5);
			this.setupsingola(1, 0, 2, 1, 1);
			this.setupsingola(1, 1, 3, 3, 1);
			this.setupsingola(1, 2, 4, 4, 1);
			this.setupsingola(1, 3, 1, 2, 2);
			this.setupsingola(1, 4, 1, 1, 3);
			this.setupsingola(1, 5, 2, 2, 3);
			this.setupsingola(1, 6, 1, 4, 3);
			this.setupsingola(1, 7, 1, 5, 3);
			this.setupsingola(1, 8, 4, 1, 4);
			this.setupsingola(1, 9, 3, 3, 4);
			this.setupsingola(1, 10, 1, 4, 4);
			this.setupsingola(1, 11, 1, 5, 4);
			varbase.pedwinner = 2;
			varbase.posywinner = 4;
			varbase.sidesol = 2;
			varbase.numpedine = 12;
		}
		else if ((lx == 44))
		{
			this.setupsingola(0, 0, 0, 1, 3);
			this.setupsingola(0, 1, 0, 2, 4);
			this.setupsingola(1, 0, 2, 1, 1);
			this.setupsingola(1, 1, 1, 3, 1);
			this.setupsingola(1, 2, 1, 4, 1);
			this.setupsingola(1, 3, 1, 5, 1);
			this.setupsingola(1, 4, 1, 1, 2);
			this.setupsingola(1, 5, 3, 2, 2);
			this.setupsingola(1, 6, 2, 3, 2);
			this.setupsingola(1, 7, 1, 5, 2);
			this.setupsingola(1, 8, 4, 3, 3);
			this.setupsingola(1, 9, 3, 5, 3);
			this.setupsingola(1, 10, 1, 1, 4);
			varbase.pedwinner = 9;
			varbase.posywinner = 3;
			varbase.sidesol = 2;
			varbase.numpedine = 11;
		}
		else if ((lx == 45))
		{
			// Level 45 enables all 16 pedine, the full range of the loops in SetUpQuadro.
			this.setupsingola(0, 0, 0, 3, 1);
			this.setupsingola(0, 1, 0, 5, 4);
			this.setupsingola(1, 0, 1, 1, 1);
			this.setupsingola(1, 1, 3, 2, 1);
			this.setupsingola(1, 2, 1, 4, 1);
			this.setupsingola(1, 3, 1, 5, 1);
			this.setupsingola(1, 4, 1, 1, 2);
			this.setupsingola(1, 5, 1, 3, 2);
			this.setupsingola(1, 6, 2, 4, 2);
			this.setupsingola(1, 7, 3, 1, 3);
			this.setupsingola(1, 8, 1, 2, 3);
			this.setupsingola(1, 9, 4, 3, 3);
			this.setupsingola(1, 10, 1, 5, 3);
			this.setupsingola(1, 11, 1, 2, 4);
			this.setupsingola(1, 12, 1, 1, 5);
			this.setupsingola(1, 13, 1, 2, 5);
			this.setupsingola(1, 14, 1, 3, 5);
			this.setupsingola(1, 15, 2, 4, 5);
			varbase.pedwinner = 15;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 16;
		}
		else if ((lx == 46))
		{
			this.setupsingola(0, 0, 0, 4, 1);
			this.setupsingola(0, 1, 0, 3, 3);
			this.setupsingola(0, 2, 0, 2, 5);
			this.setupsingola(1, 0, 3, 1, 1);
			this.setupsingola(1, 1, 2, 2, 1);
			this.setupsingola(1, 2, 3, 5, 1);
			this.setupsingola(1, 3, 5, 2, 2);
			this.setupsingola(1, 4, 2, 1, 3);
			this.setupsingola(1, 5, 1, 4, 3);
			this.setupsingola(1, 6, 1, 5, 3);
			this.setupsingola(1, 7, 3, 1, 4);
			this.setupsingola(1, 8, 2, 2, 4);
			this.setupsingola(1, 9, 1, 4, 4);
			this.setupsingola(1, 10, 3, 5, 4);
			this.setupsingola(1, 11, 2, 3, 5);
			varbase.pedwinner = 10;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 12;
		}
		else if ((lx == 47))
		{
			this.setupsingola(0, 0, 0, 3, 2);
			this.setupsingola(0, 1, 0, 1, 4);
			this.setupsingola(0, 2, 0, 2, 4);
			this.setupsingola(1, 0, 4, 1, 1);
			this.setupsingola(1, 1, 2, 3, 1);
			this.setupsingola(1, 2, 1, 5, 1);
			this.setupsingola(1, 3, 1, 4, 2);
			this.setupsingola(1, 4, 1, 5, 2);
			this.setupsingola(1, 5, 1, 1, 3);
			this.setupsingola(1, 6, 1, 2, 3);
			this.setupsingola(1, 7, 3, 3, 3);
			this.setupsingola(1, 8, 4, 4, 3);
			varbase.pedwinner = 8;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 9;
		}
		else if ((lx == 48))
		{
			// Levels 48, 49, 53, 55, 56, 57, 58, 59, 62, 63, 65 and 68 do not assign numpedine, so
			// the 11 set by SetUpQuadro before this call stays. Each of them sets up pedine 0 to
			// 10.
			this.setupsingola(0, 0, 0, 1, 2);
			this.setupsingola(0, 1, 0, 1, 3);
			this.setupsingola(1, 0, 1, 1, 1);
			this.setupsingola(1, 1, 1, 2, 1);
			this.setupsingola(1, 2, 2, 3, 1);
			this.setupsingola(1, 3, 1, 5, 1);
			this.setupsingola(1, 4, 2, 2, 2);
			this.setupsingola(1, 5, 2, 2, 3);
			this.setupsingola(1, 6, 4, 4, 2);
			this.setupsingola(1, 7, 1, 1, 4);
			this.setupsingola(1, 8, 1, 2, 4);
			this.setupsingola(1, 9, 2, 3, 4);
			this.setupsingola(1, 10, 1, 5, 4);
			varbase.pedwinner = 6;
			varbase.posywinner = 2;
			varbase.sidesol = 2;
		}
		else if ((lx == 49))
		{
			this.setupsingola(0, 0, 0, 2, 1);
			this.setupsingola(0, 1, 0, 1, 3);
			this.setupsingola(1, 0, 1, 1, 1);
			this.setupsingola(1, 1, 2, 3, 1);
			this.setupsingola(1, 2, 1, 5, 1);
			this.setupsingola(1, 3, 1, 1, 2);
			this.setupsingola(1, 4, 2, 2, 2);
			this.setupsingola(1, 5, 2, 4, 2);
			this.setupsingola(1, 6, 4, 2, 3);
			this.setupsingola(1, 7, 1, 4, 3);
			this.setupsingola(1, 8, 1, 5, 3);
			this.setupsingola(1, 9, 1, 1, 4);
			this.setupsingola(1, 10, 2, 4, 4);
			varbase.pedwinner = 8;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
		}
		else if ((lx == 50))
		{
			// Level 50 is 6 along x and uses side flag 2 with posywinner 2, so the segment starts
			// one dimerpedy below ofy on the left.
			this.setupsingola(0, 0, 0, 3, 1);
			this.setupsingola(0, 1, 0, 3, 3);
			this.setupsingola(1, 0, 1, 1, 1);
			this.setupsingola(1, 1, 1, 2, 1);
			this.setupsingola(1, 2, 1, 4, 1);
			this.setupsingola(1, 3, 1, 5, 1);
			this.setupsingola(1, 4, 1, 6, 1);
			this.setupsingola(1, 5, 4, 1, 2);
			this.setupsingola(1, 6, 1, 3, 2);
			this.setupsingola(1, 7, 4, 4, 2);
			this.setupsingola(1, 8, 3, 6, 2);
			this.setupsingola(1, 9, 1, 1, 4);
			this.setupsingola(1, 10, 1, 2, 4);
			this.setupsingola(1, 11, 1, 3, 4);
			this.setupsingola(1, 12, 1, 4, 4);
			this.setupsingola(1, 13, 1, 5, 4);
			this.setupsingola(1, 14, 1, 6, 4);
			varbase.pedwinner = 8;
			varbase.posywinner = 2;
			varbase.sidesol = 2;
			varbase.numpedine = 15;
		}
		else if ((lx == 51))
		{
			this.setupsingola(0, 0, 0, 1, 1);
			this.setupsingola(0, 1, 0, 4, 1);
			this.setupsingola(0, 2, 0, 4, 3);
			this.setupsingola(1, 0, 2, 2, 1);
			this.setupsingola(1, 1, 1, 5, 1);
			this.setupsingola(1, 2, 3, 1, 2);
			this.setupsingola(1, 3, 4, 2, 2);
			this.setupsingola(1, 4, 2, 4, 2);
			this.setupsingola(1, 5, 3, 5, 3);
			this.setupsingola(1, 6, 1, 1, 4);
			this.setupsingola(1, 7, 1, 2, 4);
			this.setupsingola(1, 8, 2, 3, 4);
			varbase.pedwinner = 5;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 9;
		}
		else if ((lx == 52))
		{
			this.setupsingola(0, 0, 0, 3, 1);
			this.setupsingola(0, 1, 0, 3, 4);
			this.setupsingola(1, 0, 2, 1, 1);
			this.setupsingola(1, 1, 2, 4, 1);
			this.setupsingola(1, 2, 3, 1, 2);
			this.setupsingola(1, 3, 1, 2, 2);
			this.setupsingola(1, 4, 1, 2, 3);
			this.setupsingola(1, 5, 3, 3, 2);
			this.setupsingola(1, 6, 1, 4, 2);
			this.setupsingola(1, 7, 1, 4, 3);
			this.setupsingola(1, 8, 3, 5, 2);
			this.setupsingola(1, 9, 2, 1, 4);
			this.setupsingola(1, 10, 2, 4, 4);
			varbase.pedwinner = 8;
			varbase.posywinner = 2;
			varbase.sidesol = 2;
			varbase.numpedine = 11;
		}
		else if ((lx == 53))
		{
			this.setupsingola(0, 0, 0, 1, 2);
			this.setupsingola(0, 1, 0, 1, 3);
			this.setupsingola(1, 0, 1, 1, 1);
			this.setupsingola(1, 1, 3, 2, 1);
			this.setupsingola(1, 2, 1, 3, 1);
			this.setupsingola(1, 3, 2, 4, 1);
			this.setupsingola(1, 4, 4, 3, 2);
			this.setupsingola(1, 5, 1, 5, 2);
			this.setupsingola(1, 6, 1, 5, 3);
			this.setupsingola(1, 7, 3, 2, 3);
			this.setupsingola(1, 8, 1, 1, 4);
			this.setupsingola(1, 9, 1, 3, 4);
			this.setupsingola(1, 10, 2, 4, 4);
			varbase.pedwinner = 4;
			varbase.posywinner = 2;
			varbase.sidesol = 2;
		}
		else if ((lx == 54))
		{
			this.setupsingola(0, 0, 0, 4, 2);
			this.setupsingola(0, 1, 0, 1, 3);
			this.setupsingola(1, 0, 1, 1, 1);
			this.setupsingola(1, 1, 3, 2, 1);
			this.setupsingola(1, 2, 1, 3, 1);
			this.setupsingola(1, 3, 1, 4, 1);
			this.setupsingola(1, 4, 1, 5, 1);
			this.setupsingola(1, 5, 1, 1, 2);
			this.setupsingola(1, 6, 1, 3, 2);
			this.setupsingola(1, 7, 3, 5, 2);
			this.setupsingola(1, 8, 5, 2, 3);
			this.setupsingola(1, 9, 1, 1, 4);
			this.setupsingola(1, 10, 1, 2, 4);
			this.setupsingola(1, 11, 1, 3, 4);
			this.setupsingola(1, 12, 1, 4, 4);
			this.setupsingola(1, 13, 1, 5, 4);
			varbase.pedwinner = 7;
			varbase.posywinner = 2;
			varbase.sidesol = 2;
			varbase.numpedine = 14;
		}
		else if ((lx == 55))
		{
			this.setupsingola(0, 0, 0, 3, 1);
			this.setupsingola(0, 1, 0, 1, 3);
			this.setupsingola(1, 0, 7, 1, 1);
			this.setupsingola(1, 1, 2, 4, 1);
			this.setupsingola(1, 2, 1, 2, 2);
			this.setupsingola(1, 3, 2, 3, 2);
			this.setupsingola(1, 4, 3, 5, 2);
			this.setupsingola(1, 5, 2, 2, 3);
			this.setupsingola(1, 6, 1, 4, 3);
			this.setupsingola(1, 7, 2, 1, 4);
			this.setupsingola(1, 8, 1, 3, 4);
			this.setupsingola(1, 9, 1, 4, 4);
			this.setupsingola(1, 10, 1, 5, 4);
			varbase.pedwinner = 4;
			varbase.posywinner = 2;
			varbase.sidesol = 2;
		}
		else if ((lx == 56))
		{
			this.setupsingola(0, 0, 0, 3, 1);
			this.setupsingola(0, 1, 0, 3, 4);
			this.setupsingola(1, 0, 4, 1, 1);
			this.setupsingola(1, 1, 2, 4, 1);
			this.setupsingola(1, 2, 1, 3, 2);
			this.setupsingola(1, 3, 1, 4, 2);
			this.setupsingola(1, 4, 1, 5, 2);
			this.setupsingola(1, 5, 1, 1, 3);
			this.setupsingola(1, 6, 2, 2, 3);
			this.setupsingola(1, 7, 3, 4, 3);
			this.setupsingola(1, 8, 3, 5, 3);
			this.setupsingola(1, 9, 1, 1, 4);
			this.setupsingola(1, 10, 1, 2, 4);
			varbase.pedwinner = 8;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
		}
		else if ((lx == 57))
		{
			this.setupsingola(0, 0, 0, 4, 1);
			this.setupsingola(0, 1, 0, 2, 4);
			this.setupsingola(0, 2, 0, 4, 4);
			this.setupsingola(1, 0, 3, 1, 1);
			this.setupsingola(1, 1, 2, 2, 1);
			this.setupsingola(1, 2, 1, 5, 1);
			this.setupsingola(1, 3, 1, 6, 1);
			this.setupsingola(1, 4, 4, 2, 2);
			this.setupsingola(1, 5, 3, 4, 2);
			this.setupsingola(1, 6, 2, 5, 2);
			this.setupsingola(1, 7, 1, 1, 3);
			this.setupsingola(1, 8, 1, 1, 4);
			this.setupsingola(1, 9, 1, 3, 4);
			this.setupsingola(1, 10, 4, 5, 3);
			varbase.pedwinner = 10;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
		}
		else if ((lx == 58))
		{
			this.setupsingola(0, 0, 0, 3, 1);
			this.setupsingola(0, 1, 0, 5, 1);
			this.setupsingola(1, 0, 2, 1, 1);
			this.setupsingola(1, 1, 3, 4, 1);
			this.setupsingola(1, 2, 1, 1, 2);
			this.setupsingola(1, 3, 2, 2, 2);
			this.setupsingola(1, 4, 1, 1, 3);
			this.setupsingola(1, 5, 1, 1, 4);
			this.setupsingola(1, 6, 3, 2, 3);
			this.setupsingola(1, 7, 2, 3, 3);
			this.setupsingola(1, 8, 3, 5, 2);
			this.setupsingola(1, 9, 1, 3, 4);
			this.setupsingola(1, 10, 2, 4, 4);
			varbase.pedwinner = 10;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
		}
		else if ((lx == 59))
		{
			this.setupsingola(0, 0, 0, 5, 1);
			this.setupsingola(0, 1, 0, 5, 4);
			this.setupsingola(1, 0, 1, 1, 1);
			this.setupsingola(1, 1, 2, 2, 1);
			this.setupsingola(1, 2, 3, 4, 1);
			this.setupsingola(1, 3, 2, 1, 2);
			this.setupsingola(1, 4, 1, 3, 2);
			this.setupsingola(1, 5, 3, 5, 2);
			this.setupsingola(1, 6, 2, 1, 3);
			this.setupsingola(1, 7, 1, 3, 3);
			this.setupsingola(1, 8, 3, 4, 3);
			this.setupsingola(1, 9, 1, 1, 4);
			this.setupsingola(1, 10, 2, 2, 4);
			varbase.pedwinner = 5;
			varbase.posywinner = 2;
			varbase.sidesol = 2;
		}
		else if ((lx == 60))
		{
			// Levels 60 and 61 assign numpedine before the winner fields. The order has no effect,
			// because SetUpQuadro reads these fields only after this method returns.
			this.setupsingola(0, 0, 0, 3, 1);
			this.setupsingola(0, 1, 0, 2, 4);
			this.setupsingola(1, 0, 1, 1, 1);
			this.setupsingola(1, 1, 1, 2, 1);
			this.setupsingola(1, 2, 4, 4, 1);
			this.setupsingola(1, 3, 4, 1, 2);
			this.setupsingola(1, 4, 3, 3, 2);
			this.setupsingola(1, 5, 1, 4, 3);
			this.setupsingola(1, 6, 1, 5, 3);
			this.setupsingola(1, 7, 1, 1, 4);
			this.setupsingola(1, 8, 1, 3, 4);
			this.setupsingola(1, 9, 2, 4, 4);
			varbase.numpedine = 10;
			varbase.pedwinner = 9;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
		}
		else if ((lx == 61))
		{
			this.setupsingola(0, 0, 0, 4, 2);
			this.setupsingola(0, 1, 0, 4, 3);
			this.setupsingola(1, 0, 1, 1, 1);
			this.setupsingola(1, 1, 9, 2, 1);
			this.setupsingola(1, 2, 1, 4, 1);
			this.setupsingola(1, 3, 1, 5, 1);
			this.setupsingola(1, 4, 1, 1, 2);
			this.setupsingola(1, 5, 1, 2, 2);
			this.setupsingola(1, 6, 3, 5, 2);
			this.setupsingola(1, 7, 1, 1, 3);
			this.setupsingola(1, 8, 1, 2, 3);
			this.setupsingola(1, 9, 1, 1, 4);
			this.setupsingola(1, 10, 6, 2, 4);
			this.setupsingola(1, 11, 1, 4, 4);
			this.setupsingola(1, 12, 1, 5, 4);
			varbase.numpedine = 13;
			varbase.pedwinner = 6;
			varbase.posywinner = 2;
			varbase.sidesol = 2;
		}
		else if ((lx == 62))
		{
			this.setupsingola(0, 0, 0, 5, 1);
			this.setupsingola(0, 1, 0, 1, 4);
			this.setupsingola(1, 0, 1, 1, 1);
			this.setupsingola(1, 1, 1, 2, 1);
			this.setupsingola(1, 2, 2, 3, 1);
			this.setupsingola(1, 3, 7, 1, 2);
			this.setupsingola(1, 4, 3, 3, 2);
			this.setupsingola(1, 5, 9, 4, 2);
			this.setupsingola(1, 6, 1, 2, 3);
			this.setupsingola(1, 7, 1, 4, 3);
			this.setupsingola(1, 8, 2, 2, 4);
			this.setupsingola(1, 9, 1, 4, 4);
			this.setupsingola(1, 10, 1, 5, 4);
			varbase.pedwinner = 5;
			varbase.posywinner = 2;
			varbase.sidesol = 2;
		}
		else if ((lx == 63))
		{
			this.setupsingola(0, 0, 0, 3, 1);
			this.setupsingola(0, 1, 0, 2, 2);
			this.setupsingola(1, 0, 1, 1, 1);
			this.setupsingola(1, 1, 1, 2, 1);
			this.setupsingola(1, 2, 2, 4, 1);
			this.setupsingola(1, 3, 1, 1, 2);
			this.setupsingola(1, 4, 2, 3, 2);
			this.setupsingola(1, 5, 1, 5, 2);
			this.setupsingola(1, 6, 1, 1, 3);
			this.setupsingola(1, 7, 1, 1, 4);
			this.setupsingola(1, 8, 8, 2, 3);
			this.setupsingola(1, 9, 9, 3, 3);
			this.setupsingola(1, 10, 3, 5, 3);
			varbase.pedwinner = 10;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
		}
		else if ((lx == 64))
		{
			this.setupsingola(0, 0, 0, 1, 1);
			this.setupsingola(0, 1, 0, 5, 1);
			this.setupsingola(0, 2, 0, 1, 3);
			this.setupsingola(1, 0, 1, 2, 1);
			this.setupsingola(1, 1, 2, 3, 1);
			this.setupsingola(1, 2, 1, 1, 2);
			this.setupsingola(1, 3, 7, 2, 2);
			this.setupsingola(1, 4, 2, 4, 2);
			this.setupsingola(1, 5, 7, 3, 3);
			this.setupsingola(1, 6, 1, 5, 3);
			this.setupsingola(1, 7, 2, 1, 4);
			this.setupsingola(1, 8, 2, 4, 4);
			varbase.pedwinner = 8;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 9;
		}
		else if ((lx == 65))
		{
			this.setupsingola(0, 0, 0, 4, 2);
			this.setupsingola(0, 1, 0, 2, 4);
			this.setupsingola(1, 0, 1, 1, 1);
			this.setupsingola(1, 1, 7, 2, 1);
			this.setupsingola(1, 2, 2, 4, 1);
			this.setupsingola(1, 3, 1, 1, 2);
			this.setupsingola(1, 4, 1, 3, 2);
			this.setupsingola(1, 5, 1, 5, 2);
			this.setupsingola(1, 6, 2, 1, 3);
			this.setupsingola(1, 7, 1, 1, 4);
			this.setupsingola(1, 8, 3, 3, 3);
			this.setupsingola(1, 9, 7, 4, 3);
			this.setupsingola(1, 10, 1, 5, 4);
			varbase.pedwinner = 2;
			varbase.posywinner = 4;
			varbase.sidesol = 2;
		}
		else if ((lx == 66))
		{
			this.setupsingola(0, 0, 0, 1, 1);
			this.setupsingola(0, 1, 0, 3, 1);
			this.setupsingola(1, 0, 1, 2, 1);
			this.setupsingola(1, 1, 3, 4, 1);
			this.setupsingola(1, 2, 1, 5, 1);
			this.setupsingola(1, 3, 7, 1, 2);
			this.setupsingola(1, 4, 1, 3, 2);
			this.setupsingola(1, 5, 1, 5, 2);
			this.setupsingola(1, 6, 1, 2, 3);
			this.setupsingola(1, 7, 9, 3, 3);
			this.setupsingola(1, 8, 3, 5, 3);
			this.setupsingola(1, 9, 2, 1, 4);
			this.setupsingola(1, 10, 1, 3, 4);
			this.setupsingola(1, 11, 1, 4, 4);
			varbase.pedwinner = 8;
			varbase.posywinner = 2;
			varbase.sidesol = 2;
		}
		else if ((lx == 67))
		{
			this.setupsingola(0, 0, 0, 4, 3);
			this.setupsingola(0, 1, 0, 1, 5);
			this.setupsingola(1, 0, 1, 1, 1);
			this.setupsingola(1, 1, 6, 1, 2);
			this.setupsingola(1, 2, 2, 3, 1);
			this.setupsingola(1, 3, 1, 5, 1);
			this.setupsingola(1, 4, 1, 3, 2);
			this.setupsingola(1, 5, 2, 4, 2);
			this.setupsingola(1, 6, 1, 1, 3);
			this.setupsingola(1, 7, 2, 2, 3);
			this.setupsingola(1, 8, 1, 5, 3);
			this.setupsingola(1, 9, 2, 1, 4);
			this.setupsingola(1, 10, 1, 3, 4);
			this.setupsingola(1, 11, 7, 4, 4);
			this.setupsingola(1, 12, 2, 2, 5);
			this.setupsingola(1, 13, 1, 5, 5);
			varbase.pedwinner = 11;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 14;
		}
		else if ((lx == 68))
		{
			this.setupsingola(0, 0, 0, 5, 1);
			this.setupsingola(0, 1, 0, 5, 4);
			this.setupsingola(1, 0, 1, 1, 1);
			this.setupsingola(1, 1, 1, 2, 1);
			this.setupsingola(1, 2, 9, 3, 1);
			this.setupsingola(1, 3, 1, 1, 2);
			this.setupsingola(1, 4, 2, 2, 2);
			this.setupsingola(1, 5, 3, 5, 2);
			this.setupsingola(1, 6, 1, 1, 3);
			this.setupsingola(1, 7, 8, 2, 3);
			this.setupsingola(1, 8, 2, 3, 3);
			this.setupsingola(1, 9, 1, 1, 4);
			this.setupsingola(1, 10, 1, 4, 4);
			varbase.pedwinner = 5;
			varbase.posywinner = 2;
			varbase.sidesol = 2;
		}
		else if ((lx == 69))
		{
			this.setupsingola(0, 0, 0, 3, 1);
			this.setupsingola(0, 1, 0, 3, 4);
			this.setupsingola(1, 0, 2, 1, 1);
			this.setupsingola(1, 1, 9, 4, 1);
			this.setupsingola(1, 2, 1, 1, 2);
			this.setupsingola(1, 3, 1, 2, 2);
			this.setupsingola(1, 4, 2, 3, 2);
			this.setupsingola(1, 5, 8, 1, 3);
			this.setupsingola(1, 6, 1, 2, 3);
			this.setupsingola(1, 7, 1, 3, 3);
			this.setupsingola(1, 8, 2, 4, 3);
			this.setupsingola(1, 9, 2, 4, 4);
			varbase.pedwinner = 1;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 10;
		}
		else if ((lx == 70))
		{
			// Each call here targets its own pedine index, so the different order of the second
			// and third values changes nothing about which values each index receives.
			this.setupsingola(0, 0, 0, 3, 2);
			this.setupsingola(0, 1, 0, 3, 3);
			this.setupsingola(1, 0, 1, 1, 1);
			this.setupsingola(1, 1, 1, 1, 2);
			this.setupsingola(1, 2, 1, 1, 3);
			this.setupsingola(1, 3, 1, 1, 4);
			this.setupsingola(1, 4, 2, 2, 1);
			this.setupsingola(1, 5, 3, 2, 2);
			this.setupsingola(1, 6, 2, 2, 4);
			this.setupsingola(1, 7, 2, 4, 1);
			this.setupsingola(1, 8, 2, 4, 4);
			this.setupsingola(1, 9, 4, 4, 2);
			varbase.pedwinner = 9;
			varbase.posywinner = 2;
			varbase.sidesol = 2;
			varbase.numpedine = 10;
		}
		else
		{
			// Any level number not matched above, whether negative or above 70, gets exactly the
			// same placement, winner and piece count as level 22.
			this.setupsingola(0, 0, 0, 1, 1);
			this.setupsingola(0, 1, 0, 3, 2);
			this.setupsingola(0, 2, 0, 3, 4);
			this.setupsingola(1, 0, 2, 2, 1);
			this.setupsingola(1, 1, 1, 4, 1);
			this.setupsingola(1, 2, 2, 1, 2);
			this.setupsingola(1, 3, 1, 4, 2);
			this.setupsingola(1, 4, 1, 1, 3);
			this.setupsingola(1, 5, 3, 2, 3);
			this.setupsingola(1, 6, 9, 3, 3);
			this.setupsingola(1, 7, 1, 1, 4);
			varbase.pedwinner = 6;
			varbase.posywinner = 1;
			varbase.sidesol = 1;
			varbase.numpedine = 8;
		}
	}
}

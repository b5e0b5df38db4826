/*
 * Lays out a score panel across the full width and top quarter of the screen, then keeps its
 * labels and two bars in step with static game state held on varbase. Start sizes this object's
 * own GUITexture and places six GUIText labels and two bar GUITextures, all as integer fractions
 * of the panel size, so it must run before Update touches those references. Update polls varbase
 * every frame and rewrites a label or bar width only when the tracked value differs from the
 * cached last* copy.
 */
using System;
using UnityEngine;
[Serializable]
public class setPunteggio : MonoBehaviour
{
	private int x1;
	private int y1;
	private int x2;
	private int y2;
	private int dimx;
	private int dimy;
	private int x0txt;
	private int x0txtlivello;
	private int x1txt;
	private int xbarr;
	private int y1barr;
	private int y2barr;
	private int hbarr;
	private int xctxt;
	private int y0txt;
	private int y1txt;
	private int y2txt;
	private int htxt1;
	private int htxt2;
	private int htxtLev;
	private int strw;
	private int strw2;
	private int x1b;
	private int x2b;
	private int y1b;
	private int y2b;
	private int y1b_;
	private int y2b_;
	private int dimxbarra;
	private int xnumlev;
	public GameObject objtxtcoppe;
	public GameObject objtxtmosse;
	public GameObject objtxtnumpuz;
	public GameObject objtxtpotcoppe;
	public GameObject objtxtrecord;
	public GameObject objtxttop;
	public GameObject barracoppeobj;
	public GameObject barramosseobj;
	private GUIText txtcoppe;
	private GUIText txtmosse;
	private GUIText txtnumpuz;
	private GUIText txtpotcoppe;
	private GUIText txtrecord;
	private GUIText txttop;
	private GUITexture barracoppe;
	private GUITexture barramosse;
	/// <summary>
	/// Caches start at -1, so the first Update writes every label whose tracked value is not -1.
	/// </summary>
	private int lastcoppeplayer = -1;
	private int lastmosselayer = -1;
	private int lastlivelloplayer = -1;
	private int lastpotcoppelayer = -1;
	private int lastnumMinmosseplayer = -1;
	private int lastrecordplayer = -1;
	private int dimlocbarra;
	public virtual void Start()
	{
		// Layout uses 600ths of panel width and 200ths of panel height, truncated by integer
		// division; on a 480x800 screen dimx is 480, dimy is 200 and xctxt is 480*330/600 = 264.
		x1 = 0;
		x2 = Screen.width;
		y1 = Screen.height * 3 / 4;
		y2 = Screen.height;
		dimx = x2 - x1;
		dimy = y2 - y1;
		xctxt = dimx * 330 / 600;
		x0txt = dimx * 480 / 600;
		x1txt = dimx * 280 / 360;
		x0txtlivello = dimx * 60 / 600;
		xnumlev = dimx * 205 / 600;
		// Heights are subtracted from Screen.height because GUIText and GUITexture pixel positions
		// count y upward from the bottom edge; on 480x800, y0txt is 800 - 80 = 720.
		y0txt = Screen.height - dimy * 80 / 200;
		y1txt = Screen.height - dimy * 118 / 200;
		y2txt = Screen.height - dimy * 158 / 200;
		hbarr = dimy * 14 / 200;
		htxt1 = dimy * 32 / 200;
		htxt2 = dimy * 22 / 200;
		htxtLev = htxt1 * 2 / 3;
		strw = dimy * 10 / 200;
		strw2 = strw / 2;
		x1b = dimx * 343 / 600;
		x2b = dimx * 540 / 600;
		// On 480x800 the bar spans 274 to 432, so dimxbarra is 158; bar widths in Update are
		// scaled against this value.
		dimxbarra = x2b - x1b;
		y1b = dimy * 98 / 200 + strw / 2;
		y2b = dimy * 138 / 200 + strw / 2;
		y1b_ = y1b + strw2;
		y2b_ = y2b + strw2;
		xbarr = dimx * 343 / 600;
		y1barr = Screen.height - dimy * 109 / 200;
		y2barr = Screen.height - dimy * 150 / 200;
		// Rect is a struct, so the inset is copied, edited and assigned back; editing it without
		// the assignment would leave the texture unchanged.
		Rect inset = guiTexture.pixelInset;
		inset.height = dimy;
		inset.width = dimx;
		inset.x = x1;
		inset.y = y1;
		guiTexture.pixelInset = inset;
		// GetComponent by name gives null when the component is absent, and the fontSize
		// assignment below then throws.
		txtcoppe = (GUIText)(objtxtcoppe.GetComponent("GUIText"));
		txtmosse = (GUIText)(objtxtmosse.GetComponent("GUIText"));
		txtnumpuz = (GUIText)(objtxtnumpuz.GetComponent("GUIText"));
		txtpotcoppe = (GUIText)(objtxtpotcoppe.GetComponent("GUIText"));
		txtrecord = (GUIText)(objtxtrecord.GetComponent("GUIText"));
		txttop = (GUIText)(objtxttop.GetComponent("GUIText"));
		barracoppe = (GUITexture)(barracoppeobj.GetComponent("GUITexture"));
		barramosse = (GUITexture)(barramosseobj.GetComponent("GUITexture"));
		txtcoppe.fontSize = htxt1;
		Vector2 offset = txtcoppe.pixelOffset;
		offset.x = x0txt;
		offset.y = y0txt;
		txtcoppe.pixelOffset = offset;
		txtmosse.fontSize = htxt2;
		offset = txtmosse.pixelOffset;
		offset.x = xctxt;
		offset.y = y1txt;
		txtmosse.pixelOffset = offset;
		txtnumpuz.fontSize = htxt1;
		offset = txtnumpuz.pixelOffset;
		offset.x = xnumlev;
		offset.y = y0txt;
		txtnumpuz.pixelOffset = offset;
		txtpotcoppe.fontSize = htxt2;
		offset = txtpotcoppe.pixelOffset;
		offset.x = xctxt;
		offset.y = y2txt;
		txtpotcoppe.pixelOffset = offset;
		txtrecord.fontSize = htxt2;
		offset = txtrecord.pixelOffset;
		offset.x = xnumlev;
		offset.y = y1txt;
		txtrecord.pixelOffset = offset;
		txttop.fontSize = htxt2;
		offset = txttop.pixelOffset;
		offset.x = xnumlev;
		offset.y = y2txt;
		txttop.pixelOffset = offset;
		// Both bars start at the full dimxbarra width; Update narrows them once the matching value
		// changes.
		inset = barramosse.pixelInset;
		inset.x = xbarr;
		inset.y = y1barr;
		inset.width = dimxbarra;
		inset.height = hbarr;
		barramosse.pixelInset = inset;
		inset = barracoppe.pixelInset;
		inset.x = xbarr;
		inset.y = y2barr;
		inset.width = dimxbarra;
		inset.height = hbarr;
		barracoppe.pixelInset = inset;
	}
	
	public virtual void Update()
	{
		if (lastcoppeplayer != varbase.coppeplayer)
		{
			txtcoppe.text = varbase.coppeplayer.ToString();
			lastcoppeplayer = varbase.coppeplayer;
		}
		if (lastlivelloplayer != varbase.livello)
		{
			txtnumpuz.text = varbase.livello.ToString();
			lastlivelloplayer = varbase.livello;
		}
		if (lastmosselayer != varbase.contamosse)
		{
			txtmosse.text = varbase.contamosse.ToString();
			lastmosselayer = varbase.contamosse;
			// The move bar is only resized when the move count changes; a factor of 0.5 on a
			// 158-pixel bar gives a width of 79, truncated toward zero.
			if (varbase.risolto)
			{
				dimlocbarra = (int)(varbase.old_parambarramosse * dimxbarra);
			}
			else
			{
				dimlocbarra = (int)(varbase.parambarramosse() * dimxbarra);
			}
			Rect inset = barramosse.pixelInset;
			inset.width = dimlocbarra;
			barramosse.pixelInset = inset;
		}
		// After a solve the text shows the cups that were awarded, as the bars use the old_ values.
		int potcoppe = varbase.risolto ? varbase.old_potenzialicoppe : varbase.potenzialicoppe();
		if (lastpotcoppelayer != potcoppe)
		{
			txtpotcoppe.text = potcoppe.ToString();
			lastpotcoppelayer = potcoppe;
			// The cup bar follows the same rule as the move bar, choosing the stored old_ factor
			// after a solve and the live factor otherwise.
			if (varbase.risolto)
			{
				dimlocbarra = (int)(varbase.old_parambarracoppe * dimxbarra);
			}
			else
			{
				dimlocbarra = (int)(varbase.parambarracoppe() * dimxbarra);
			}
			Rect inset = barracoppe.pixelInset;
			inset.width = dimlocbarra;
			barracoppe.pixelInset = inset;
		}
		// Qminimi is indexed by level minus one, so level 0 is skipped to avoid reading index -1.
		if (varbase.livello > 0)
		{
			if (lastrecordplayer != varbase.Qminimi[varbase.livello - 1])
			{
				txtrecord.text = varbase.Qminimi[varbase.livello - 1].ToString();
				lastrecordplayer = varbase.Qminimi[varbase.livello - 1];
			}
		}
		if (lastnumMinmosseplayer != varbase.numMinmosse)
		{
			txttop.text = varbase.numMinmosse.ToString();
			lastnumMinmosseplayer = varbase.numMinmosse;
		}
	}
	
	public virtual void Main()
	{
	}
	
}

/*
 * Lays out a top bar showing the level count and the solved count, and below it a scrolling list
 * of levels. The list reuses eleven row slots, each holding a level badge, a number, a best score,
 * a lock icon and a play button. Vertical touch drags change offglobale, which is clamped between
 * zero and maxglobale. disegna turns that offset into the first visible level and a pixel
 * remainder, moves the slots and fills them from the varbase arrays.
 */
using System;
using UnityEngine;

[Serializable]
public class setbarrapuzzle : MonoBehaviour
{
	public GameObject varobjtxtnumpuzzle;

	public GameObject varobjtxtnumsolved;

	private GUIText txtnumpuzzle;

	private GUIText txtnumsolved;

	private int x1txt;

	private int x2txt;

	private int y1txt;

	private int x1;

	private int x2;

	private int w1;

	private int y1;

	private int y2;

	private int h1;

	private Texture2D locTex;

	public GameObject[] objpuzzleind = new GameObject[11];

	private GUITexture[] puzzleind = new GUITexture[11];

	public GameObject[] objtxtind = new GameObject[11];

	private GUIText[] txtind = new GUIText[11];

	public GameObject[] objtxtmos = new GameObject[11];

	private GUIText[] txtmos = new GUIText[11];

	public GameObject[] objpuzzleloc = new GameObject[11];

	private GUITexture[] puzzleloc = new GUITexture[11];

	public GameObject[] objpuzzleplay = new GameObject[11];

	private GUITexture[] puzzleplay = new GUITexture[11];

	private playdapuzzle[] actiondapuzzle = new playdapuzzle[11];

	private float downx;

	private float downy;

	private float upx;

	private float upy;

	private int offerx;

	private int offery;

	private int offy0;

	private int numvis;

	private int dimxpuz;

	private int dimypuz;

	private int dimxgo;

	private int dimygo;

	private int dimxluc;

	private int dimyluc;

	private int offx0;

	private int offx1;

	private int offx2;

	private int offx3;

	private int offx4;

	private int offLocale;

	private int indselected;

	private int i_start;

	private int i_end;

	private int text_y;

	private float offglobale;

	private float maxglobale;

	private bool instop;

	private bool isdown;

	public bool primodis;

	void Start()
	{
		int x;
		isdown = false;
		primodis = true;
		x1 = 0;
		x2 = Screen.width;
		// The bar's height scales with screen width, so at 480 px wide it is 80 px tall and sits
		// at the top of the screen.
		y1 = (Screen.height - ((Screen.width * 80) / 480));
		y2 = Screen.height;
		Rect inset = guiTexture.pixelInset;
		inset.height = y2 - y1;
		inset.width = x2 - x1;
		inset.x = x1;
		inset.y = y1;
		guiTexture.pixelInset = inset;
		txtnumpuzzle = (GUIText)varobjtxtnumpuzzle.GetComponent("GUIText");
		txtnumsolved = (GUIText)varobjtxtnumsolved.GetComponent("GUIText");
		x1txt = (Screen.width * 84) / 480;
		x2txt = (Screen.width * 355) / 480;
		y1txt = Screen.height - (Screen.width * 72) / 480;
		Vector2 offset = txtnumpuzzle.pixelOffset;
		offset.x = x1txt;
		offset.y = y1txt;
		txtnumpuzzle.pixelOffset = offset;
		txtnumpuzzle.text = "70";
		// Both counters use a font a third of the bar's height.
		txtnumpuzzle.fontSize = (int)guiTexture.pixelInset.height / 3;
		offset = txtnumsolved.pixelOffset;
		offset.x = x2txt;
		offset.y = y1txt;
		txtnumsolved.pixelOffset = offset;
		txtnumsolved.fontSize = (int)guiTexture.pixelInset.height / 3;
		instop = false;
		numvis = 9;
		x1 = 0;
		offy0 = (80 * Screen.width) / 480;
		y1 = offy0;
		x2 = Screen.width;
		y2 = Screen.height;
		offx0 = Screen.width / 32;
		// Row height is the space under the bar split into numvis rows; an 800x480 screen gives
		// (800-80)/9 = 80.
		offery = (y2 - y1) / numvis;
		dimxpuz = (int)(Screen.width / 4f);
		// The badge is a quarter of the screen wide with a 130:40 shape, so 480 px wide gives
		// 120x36.
		dimypuz = (int)(dimxpuz * 40f / 130f);
		dimygo = dimypuz;
		dimxgo = dimygo * 2;
		offx2 = (Screen.width - dimxgo) / 2;
		// The level number sits midway between the badge's right edge and the centred lock and
		// play icons.
		offx1 = (offx2 + (offx0 + dimxpuz)) / 2;
		offx3 = (int)(Screen.width * 11 / 16f);
		offx4 = (int)(Screen.width * 30 / 32f);
		dimyluc = dimygo;
		dimxluc = dimyluc * 2;
		maxglobale = offery * 61;
		// Starts scrolled so the current level is the top row, kept between row 0 and row 44.
		int primariga = varbase.livello - 1;
		if (primariga > 44)
		{
			primariga = 44;
		}
		if (primariga < 0)
		{
			primariga = 0;
		}
		// A whole-row start offset leaves no pixel remainder on the first draw.
		offglobale = primariga * offery;
		for (x = 0; x < 11; x++)
		{
			puzzleind[x] = (GUITexture)objpuzzleind[x].GetComponent("GUITexture");
			inset = puzzleind[x].pixelInset;
			inset.x = offx0;
			inset.width = dimxpuz;
			inset.height = dimypuz;
			puzzleind[x].pixelInset = inset;
			txtind[x] = (GUIText)objtxtind[x].GetComponent("GUIText");
			offset = txtind[x].pixelOffset;
			offset.x = offx1;
			txtind[x].pixelOffset = offset;
			txtind[x].fontSize = dimypuz;
			txtmos[x] = (GUIText)objtxtmos[x].GetComponent("GUIText");
			offset = txtmos[x].pixelOffset;
			offset.x = x2txt;
			txtmos[x].pixelOffset = offset;
			txtmos[x].fontSize = (dimypuz * 2) / 3;
			puzzleloc[x] = (GUITexture)objpuzzleloc[x].GetComponent("GUITexture");
			inset = puzzleloc[x].pixelInset;
			inset.x = offx2;
			inset.width = dimxluc;
			inset.height = dimyluc;
			puzzleloc[x].pixelInset = inset;
			actiondapuzzle[x] = (playdapuzzle)objpuzzleplay[x].GetComponent("playdapuzzle");
			// This initial level code is overwritten by disegna with the level the slot actually
			// shows.
			actiondapuzzle[x].codice = x + 1;
			puzzleplay[x] = (GUITexture)objpuzzleplay[x].GetComponent("GUITexture");
			inset = puzzleplay[x].pixelInset;
			inset.x = offx2;
			inset.width = dimxluc;
			inset.height = dimyluc;
			puzzleplay[x].pixelInset = inset;
		}
	}

	void Update()
	{
		// The list is drawn once on the first frame and afterwards only when a drag moves it;
		// because primodis is public, setting it to true from outside triggers a redraw.
		if (primodis)
		{
			disegna();
			primodis = false;
		}
		// All active touches share one isdown flag and one downy value.
		foreach (Touch touch in Input.touches)
		{
			if (touch.phase == TouchPhase.Began)
			{
				isdown = true;
				downx = touch.position.x;
				downy = touch.position.y;
			}
			if (touch.phase == TouchPhase.Moved && isdown)
			{
				// Dragging upward raises the offset and reveals later levels; moving from y 300 to
				// y 320 adds 20.
				offglobale -= downy - touch.position.y;
				downy = touch.position.y;
				if (offglobale < 0f)
				{
					offglobale = 0f;
				}
				if (offglobale > maxglobale)
				{
					offglobale = maxglobale;
				}
				disegna();
			}
			if (touch.phase == TouchPhase.Ended && isdown)
			{
				isdown = false;
				Debug.Log("rilasciato puzzle ");
			}
		}
	}

	public void disegna()
	{
		int risolti = 0;
		int i = 0;
		for (i = 0; i < varbase.totaleLivelli; i++)
		{
			// A level counts as solved when its Qrisolti2 entry is positive.
			if (varbase.Qrisolti2[i] > 0)
			{
				risolti++;
			}
		}
		txtnumsolved.text = risolti.ToString();
		// With a row height of 80 and an offset of 250, i_start is 3 and offLocale is 10, so the
		// first slot shows level 4 shifted up by 10 px.
		i_start = (int)(offglobale / offery);
		i_end = i_start + 11;
		// Near the end of the list fewer than eleven levels are drawn, and the unused slots keep
		// their previous position and content.
		if (i_end > varbase.totaleLivelli)
		{
			i_end = varbase.totaleLivelli;
		}
		offLocale = (int)(offglobale - i_start * offery);
		for (i = i_start; i < i_end; i++)
		{
			// Slot k = i - i_start sits k+1 rows below the bar, raised by offLocale; with height
			// 800, offy0 80, offery 80, k 0 and offLocale 10, the result is 800-(80+80-10) = 650.
			text_y = Screen.height - (offy0 + (i - i_start + 1) * offery - offLocale);
			Rect inset = puzzleind[i - i_start].pixelInset;
			inset.y = text_y;
			puzzleind[i - i_start].pixelInset = inset;
			Vector2 offset = txtind[i - i_start].pixelOffset;
			offset.y = text_y - dimypuz / 10;
			txtind[i - i_start].pixelOffset = offset;
			offset = txtmos[i - i_start].pixelOffset;
			offset.y = text_y;
			txtmos[i - i_start].pixelOffset = offset;
			inset = puzzleloc[i - i_start].pixelInset;
			inset.y = text_y;
			puzzleloc[i - i_start].pixelInset = inset;
			inset = puzzleplay[i - i_start].pixelInset;
			inset.y = text_y;
			puzzleplay[i - i_start].pixelInset = inset;
			// Level codes start at 1, so the play button in this slot reports the level it shows.
			actiondapuzzle[i - i_start].codice = i + 1;
			txtind[i - i_start].text = (i + 1).ToString();
			// The best score appears only for levels whose Qptquadri entry is positive.
			if (varbase.Qptquadri[i] > 0)
			{
				txtmos[i - i_start].text = varbase.Qminimi[i].ToString();
			}
			else
			{
				txtmos[i - i_start].text = string.Empty;
			}
			// A QUnLockquadri value of zero shows the lock icon; any other value shows the play
			// button.
			if (varbase.QUnLockquadri[i] == 0)
			{
				objpuzzleloc[i - i_start].SetActive(true);
				objpuzzleplay[i - i_start].SetActive(false);
			}
			else
			{
				objpuzzleloc[i - i_start].SetActive(false);
				objpuzzleplay[i - i_start].SetActive(true);
			}
		}
	}
}

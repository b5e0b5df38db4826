using System;
using UnityEngine;

/// <summary>
/// Scrollable level list drawn with a pool of 11 reused rows; each row is rebound to a level index
/// as the list scrolls.
/// </summary>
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

	private float offgloabale;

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
		// The bar height is 80/480 of the screen width, so on a 480-wide screen it is 80 px tall
		// and sits at the top.
		y1 = (Screen.height - ((Screen.width * 80) / 480));
		y2 = Screen.height;
		int num = y2 - y1;
		Rect pixelInset = base.guiTexture.pixelInset;
		// Rect is a struct, so each field change is made on a copy and the copy is written back to
		// pixelInset.
		float height = pixelInset.height = num;
		Rect rect = base.guiTexture.pixelInset = pixelInset;
		int num2 = x2 - x1;
		Rect pixelInset2 = base.guiTexture.pixelInset;
		float width = pixelInset2.width = num2;
		Rect rect2 = base.guiTexture.pixelInset = pixelInset2;
		int num3 = x1;
		Rect pixelInset3 = base.guiTexture.pixelInset;
		float x3 = pixelInset3.x = num3;
		Rect rect3 = base.guiTexture.pixelInset = pixelInset3;
		int num4 = y1;
		Rect pixelInset4 = base.guiTexture.pixelInset;
		float y = pixelInset4.y = num4;
		Rect rect4 = base.guiTexture.pixelInset = pixelInset4;
		txtnumpuzzle = (GUIText)varobjtxtnumpuzzle.GetComponent("GUIText");
		txtnumsolved = (GUIText)varobjtxtnumsolved.GetComponent("GUIText");
		x1txt = (Screen.width * 84) / 480;
		x2txt = (Screen.width * 355) / 480;
		y1txt = Screen.height - (Screen.width * 72) / 480;
		int num5 = x1txt;
		Vector2 pixelOffset = txtnumpuzzle.pixelOffset;
		float x5 = pixelOffset.x = num5;
		Vector2 vector = txtnumpuzzle.pixelOffset = pixelOffset;
		int num6 = y1txt;
		Vector2 pixelOffset2 = txtnumpuzzle.pixelOffset;
		float y4 = pixelOffset2.y = num6;
		Vector2 vector2 = txtnumpuzzle.pixelOffset = pixelOffset2;
		txtnumpuzzle.text = "70";
		// Font is a third of the bar height, e.g. 80 px bar gives size 26 after integer division.
		txtnumpuzzle.fontSize = (int)base.guiTexture.pixelInset.height / 3;
		int num7 = x2txt;
		Vector2 pixelOffset3 = txtnumsolved.pixelOffset;
		float x7 = pixelOffset3.x = num7;
		Vector2 vector3 = txtnumsolved.pixelOffset = pixelOffset3;
		int num8 = y1txt;
		Vector2 pixelOffset4 = txtnumsolved.pixelOffset;
		float y3 = pixelOffset4.y = num8;
		Vector2 vector4 = txtnumsolved.pixelOffset = pixelOffset4;
		txtnumsolved.fontSize = (int)base.guiTexture.pixelInset.height / 3;
		instop = false;
		// Row height is the space under the bar divided into 9 visible rows; the 11 pooled rows
		// cover the partly shown rows at both ends while scrolling.
		numvis = 9;
		x1 = 0;
		offy0 = (80 * Screen.width) / 480;
		y1 = offy0;
		x2 = Screen.width;
		y2 = Screen.height;
		offx0 = Screen.width / 32;
		offery = (y2 - y1) / numvis;
		dimxpuz = (int)((float)Screen.width / 4f);
		// Row label keeps a 130:40 aspect, e.g. 480 px width gives 120 x 36.
		dimypuz = (int)((float)dimxpuz * 40f / 130f);
		dimygo = dimypuz;
		dimxgo = dimygo * 2;
		offx2 = (Screen.width - dimxgo) / 2;
		offx1 = (offx2 + (offx0 + dimxpuz)) / 2;
		offx3 = (int)((float)(Screen.width * 11) / 16f);
		offx4 = (int)((float)(Screen.width * 30) / 32f);
		dimyluc = dimygo;
		dimxluc = dimyluc * 2;
		// Scroll limit is 61 rows; the visible window ends near level 70 only if there are about
		// 70 levels.
		maxglobale = offery * 61;
		// Starts scrolled so the current level is the top row, kept between row 0 and row 44.
		int num9 = varbase.livello - 1;
		if (num9 > 44)
		{
			num9 = 44;
		}
		if (num9 < 0)
		{
			num9 = 0;
		}
		offgloabale = num9 * offery;
		// Every array here is used up to index 10, so all five inspector arrays must hold 11
		// assigned objects or GetComponent fails.
		for (x = 0; x < 11; x++)
		{
			puzzleind[x] = (GUITexture)objpuzzleind[x].GetComponent("GUITexture");
			int num12 = offx0;
			Rect pixelInset5 = puzzleind[x].pixelInset;
			float x11 = pixelInset5.x = num12;
			Rect rect5 = puzzleind[x].pixelInset = pixelInset5;
			int num13 = dimxpuz;
			Rect pixelInset6 = puzzleind[x].pixelInset;
			float width4 = pixelInset6.width = num13;
			Rect rect6 = puzzleind[x].pixelInset = pixelInset6;
			int num14 = dimypuz;
			Rect pixelInset7 = puzzleind[x].pixelInset;
			float height6 = pixelInset7.height = num14;
			Rect rect7 = puzzleind[x].pixelInset = pixelInset7;
			txtind[x] = (GUIText)objtxtind[x].GetComponent("GUIText");
			int num15 = offx1;
			Vector2 pixelOffset5 = txtind[x].pixelOffset;
			float x16 = pixelOffset5.x = num15;
			Vector2 vector5 = txtind[x].pixelOffset = pixelOffset5;
			txtind[x].fontSize = dimypuz;
			txtmos[x] = (GUIText)objtxtmos[x].GetComponent("GUIText");
			int num16 = x2txt;
			Vector2 pixelOffset6 = txtmos[x].pixelOffset;
			float x18 = pixelOffset6.x = num16;
			Vector2 vector6 = txtmos[x].pixelOffset = pixelOffset6;
			txtmos[x].fontSize = (dimypuz * 2) / 3;
			puzzleloc[x] = (GUITexture)objpuzzleloc[x].GetComponent("GUITexture");
			int num17 = offx2;
			Rect pixelInset8 = puzzleloc[x].pixelInset;
			float x20 = pixelInset8.x = num17;
			Rect rect8 = puzzleloc[x].pixelInset = pixelInset8;
			int num18 = dimxluc;
			Rect pixelInset9 = puzzleloc[x].pixelInset;
			float width9 = pixelInset9.width = num18;
			Rect rect9 = puzzleloc[x].pixelInset = pixelInset9;
			int num19 = dimyluc;
			Rect pixelInset10 = puzzleloc[x].pixelInset;
			float height11 = pixelInset10.height = num19;
			Rect rect10 = puzzleloc[x].pixelInset = pixelInset10;
			actiondapuzzle[x] = (playdapuzzle)objpuzzleplay[x].GetComponent("playdapuzzle");
			// Temporary code; disegna replaces it with the real level number for whichever level
			// the row shows.
			actiondapuzzle[x].codice = x + 1;
			puzzleplay[x] = (GUITexture)objpuzzleplay[x].GetComponent("GUITexture");
			int num20 = offx2;
			Rect pixelInset11 = puzzleplay[x].pixelInset;
			float x26 = pixelInset11.x = num20;
			Rect rect11 = puzzleplay[x].pixelInset = pixelInset11;
			int num21 = dimxluc;
			Rect pixelInset12 = puzzleplay[x].pixelInset;
			float width13 = pixelInset12.width = num21;
			Rect rect12 = puzzleplay[x].pixelInset = pixelInset12;
			int num22 = dimyluc;
			Rect pixelInset13 = puzzleplay[x].pixelInset;
			float height14 = pixelInset13.height = num22;
			Rect rect13 = puzzleplay[x].pixelInset = pixelInset13;
		}
	}

	void Update()
	{
		// Draws once on the first frame rather than in Start, after the level data is readable.
		if (primodis)
		{
			disegna();
			primodis = false;
		}
		Touch[] array2 = Input.touches;
		// All touches share one downx/downy state, so several fingers at once mix their deltas.
		for (int num = 0; num < array2.Length; num++)
		{
			Touch val = array2[num];
			if (val.phase == TouchPhase.Began)
			{
				isdown = true;
				downx = array2[num].position.x;
				downy = array2[num].position.y;
			}
			if (val.phase == TouchPhase.Moved && isdown)
			{
				// Dragging up (higher y) increases the offset, which moves the rows up and shows
				// later levels.
				offgloabale -= downy - array2[num].position.y;
				downy = array2[num].position.y;
				// Clamped to 0..maxglobale so the row index computed in disegna stays
				// non-negative.
				if (offgloabale < 0f)
				{
					offgloabale = 0f;
				}
				if (offgloabale > maxglobale)
				{
					offgloabale = maxglobale;
				}
				disegna();
			}
			if (val.phase == TouchPhase.Ended && isdown)
			{
				isdown = false;
				Debug.Log("rilasciato puzzle ");
			}
		}
	}

	/// <summary>
	/// Places the pooled rows for the current scroll offset and fills in each level's number, best
	/// score and lock state.
	/// </summary>
	public void disegna()
	{
		int num = 0;
		int num2 = 0;
		// Solved count is the number of levels with Qrisolti2 above zero.
		for (num2 = 0; num2 < varbase.totaleLivelli; num2++)
		{
			if (varbase.Qrisolti2[num2] > 0)
			{
				num++;
			}
		}
		txtnumsolved.text = num.ToString();
		// First visible level is the whole number of rows scrolled; offLocale is the leftover
		// fraction in pixels, e.g. offset 250 with 60 px rows gives level 4 and 10 px.
		i_start = (int)(offgloabale / (float)offery);
		i_end = i_start + 11;
		// At the end of the list fewer than 11 rows are updated; the unused rows keep their last
		// position and contents.
		if (i_end > varbase.totaleLivelli)
		{
			i_end = varbase.totaleLivelli;
		}
		offLocale = (int)(offgloabale - i_start * offery);
		for (num2 = i_start; num2 < i_end; num2++)
		{
			// GUI y counts up from the bottom, so rows run downward from just under the top bar,
			// moved up by offLocale.
			text_y = Screen.height - (offy0 + (num2 - i_start + 1) * offery - offLocale);
			int num6 = text_y;
			Rect pixelInset = puzzleind[num2 - i_start].pixelInset;
			float y = pixelInset.y = num6;
			Rect rect = puzzleind[num2 - i_start].pixelInset = pixelInset;
			int num7 = text_y - dimypuz / 10;
			Vector2 pixelOffset = txtind[num2 - i_start].pixelOffset;
			float y2 = pixelOffset.y = num7;
			Vector2 vector = txtind[num2 - i_start].pixelOffset = pixelOffset;
			int num8 = text_y;
			Vector2 pixelOffset2 = txtmos[num2 - i_start].pixelOffset;
			float y3 = pixelOffset2.y = num8;
			Vector2 vector2 = txtmos[num2 - i_start].pixelOffset = pixelOffset2;
			int num9 = text_y;
			Rect pixelInset2 = puzzleloc[num2 - i_start].pixelInset;
			float y5 = pixelInset2.y = num9;
			Rect rect2 = puzzleloc[num2 - i_start].pixelInset = pixelInset2;
			int num10 = text_y;
			Rect pixelInset3 = puzzleplay[num2 - i_start].pixelInset;
			float y7 = pixelInset3.y = num10;
			Rect rect3 = puzzleplay[num2 - i_start].pixelInset = pixelInset3;
			// Rebinds the row's play button to the level now shown in that row.
			actiondapuzzle[num2 - i_start].codice = num2 + 1;
			txtind[num2 - i_start].text = (num2 + 1).ToString();
			// Best score is shown only once the level has a nonzero Qptquadri.
			if (varbase.Qptquadri[num2] > 0)
			{
				txtmos[num2 - i_start].text = varbase.Qminimi[num2].ToString();
			}
			else
			{
				txtmos[num2 - i_start].text = string.Empty;
			}
			// Zero in QUnLockquadri shows the lock image; any other value shows the play button.
			if (varbase.QUnLockquadri[num2] == 0)
			{
				objpuzzleloc[num2 - i_start].SetActive(true);
				objpuzzleplay[num2 - i_start].SetActive(false);
			}
			else
			{
				objpuzzleloc[num2 - i_start].SetActive(false);
				objpuzzleplay[num2 - i_start].SetActive(true);
			}
		}
	}
}

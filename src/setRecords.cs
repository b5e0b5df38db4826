/*
 * Shows an online leaderboard of ten rows plus one row for the local player, laid out below a
 * header band. Start caches the GUIText components, computes a twelve-row grid and shows only the
 * wait text. aggiornaweb and aggiornaRankweb start coroutines that, when varbase.connesso is set,
 * download text, hand it to varbase parsers and then draw the top ten or the player row from the
 * parsed varbase fields. Both drawing methods use sizes computed in Start, so Start has to run
 * before either coroutine finishes.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class setrecords : MonoBehaviour
{
	private int x1txt;
	private int x2txt;
	private int y1txt;
	private int x1;
	private int x2;
	private int w1;
	private int y1;
	private int y2;
	private int h1;
	public GameObject objtxtGrInd;
	public GameObject objtxtGrNomi;
	public GameObject objtxtGrQ;
	public GameObject objtxtGrPunti;
	/// <summary>
	/// Each of these arrays uses indices 0 to 9 for the ranked rows and index 10 for the player's
	/// own row; fewer than 11 assigned objects make the Start loops throw.
	/// </summary>
	public GameObject[] objtxtind = new GameObject[11];
	private GUIText[] txtind = new GUIText[11];
	public GameObject[] objtxtnomi = new GameObject[11];
	private GUIText[] txtnomi = new GUIText[11];
	public GameObject[] objtxtquadri = new GameObject[11];
	private GUIText[] txtquadri = new GUIText[11];
	public GameObject[] objtxtpunti = new GameObject[11];
	private GUIText[] txtpunti = new GUIText[11];
	public GameObject objtxtplease;
	private GUIText txtplease;
	private int htOffy0;
	private int h20rec;
	private int h1rec;
	private int text_y;
	private int text_x;
	private int offx0;
	private int offx1;
	private int offx2;
	private int offxq;
	private int xwait;
	private int ywait;
	private bool todownload = true;
	private string URLTopScores = "http://www.leaderboard-host.example/Games/unpuzzle/leaderboard/TopScore.php";
	private string URLRank = "http://www.leaderboard-host.example/Games/unpuzzle/leaderboard/GrabRank.php?idh=";
	private varbase myvarbase;
	public virtual void Start()
	{
		// If no object named Sfondo exists, oMain is null and the GetComponent call throws.
		GameObject oMain = GameObject.Find("Sfondo");
		myvarbase = (varbase)(oMain.GetComponent("varbase"));
		x1 = 0;
		x2 = Screen.width;
		// The header band is width*80/480 pixels tall; on a 480x800 screen it is 80 pixels, so y1
		// is 720.
		y1 = Screen.height - Screen.width * 80 / 480;
		y2 = Screen.height;
		Rect inset = guiTexture.pixelInset;
		inset.height = y2 - y1;
		inset.width = x2 - x1;
		inset.x = x1;
		inset.y = y1;
		guiTexture.pixelInset = inset;
		for (int i = 0; i < 11; i++)
		{
			txtind[i] = (GUIText)(objtxtind[i].GetComponent("GUIText"));
		}
		for (int i = 0; i < 11; i++)
		{
			txtnomi[i] = (GUIText)(objtxtnomi[i].GetComponent("GUIText"));
		}
		for (int i = 0; i < 11; i++)
		{
			txtquadri[i] = (GUIText)(objtxtquadri[i].GetComponent("GUIText"));
		}
		for (int i = 0; i < 11; i++)
		{
			txtpunti[i] = (GUIText)(objtxtpunti[i].GetComponent("GUIText"));
		}
		txtplease = (GUIText)(objtxtplease.GetComponent("GUIText"));
		// The height below the header is split into 12 rows; on 480x800 that is (800 - 80) / 12 =
		// 60 pixels per row, giving a font size of 30.
		htOffy0 = 80 * Screen.width / 480;
		h20rec = Screen.height - htOffy0;
		h1rec = h20rec / 12;
		offx0 = Screen.width / 8;
		offx1 = Screen.width / 5;
		offx2 = Screen.width * 19 / 20;
		offxq = Screen.width * 13 / 20;
		xwait = Screen.width / 2;
		ywait = Screen.height / 2;
		primaattivazione();
	}
	
	public virtual void primaattivazione()
	{
		objtxtplease.SetActive(true);
		objtxtGrInd.SetActive(false);
		objtxtGrNomi.SetActive(false);
		objtxtGrQ.SetActive(false);
		objtxtGrPunti.SetActive(false);
	}
	
	public virtual void aggiornaweb()
	{
		StartCoroutine(upweb());
	}
	
	public virtual void aggiornaRankweb()
	{
		StartCoroutine(uprankweb());
	}
	
	public virtual IEnumerator upweb()
	{
		// When not connected the coroutine ends without yielding, and the wait text stays visible.
		if (varbase.connesso)
		{
			string url;
			url = URLTopScores + "?ver=1";
			WWW www;
			www = new WWW(url);
			// Yielding the WWW object suspends the coroutine until the download completes.
			yield return www;
			// Only a successful download is parsed and drawn; on error the message is logged and
			// the groups stay hidden.
			if (www.error == null)
			{
				impostawww1(www.text);
				disegna();
			}
			else
			{
				Debug.Log("WWW Error: " + www.error);
			}
		}
	}
	
	public virtual IEnumerator uprankweb()
	{
		if (varbase.connesso)
		{
			Debug.Log("WWW Rank fo : " + varbase.IdPlayer2);
			string url2;
			url2 = URLRank + varbase.IdPlayer2;
			WWW www2;
			www2 = new WWW(url2);
			yield return www2;
			if (www2.error == null)
			{
				impostawww2(www2.text);
				disegna2();
			}
			else
			{
				Debug.Log("WWW Error: " + www2.error);
			}
		}
	}
	
	public virtual void impostawww1(string parametro)
	{
		varbase.ImpostaIrecords(parametro);
	}
	
	public virtual void impostawww2(string parametro)
	{
		varbase.ImpostaPosPlayer(parametro);
	}
	
	public virtual void disegna()
	{
		objtxtplease.SetActive(false);
		objtxtGrInd.SetActive(true);
		objtxtGrNomi.SetActive(true);
		objtxtGrQ.SetActive(true);
		objtxtGrPunti.SetActive(true);
		int fsice = h1rec / 2;
		for (int i = 0; i < 10; i++)
		{
			txtind[i].fontSize = fsice;
			txtnomi[i].fontSize = fsice;
			txtquadri[i].fontSize = fsice * 4 / 5;
			txtpunti[i].fontSize = fsice;
			// Row i sits at Screen.height - h1rec*(i+1) - htOffy0; on 480x800, row 0 is at 660 and
			// row 9 at 120.
			text_y = Screen.height - h1rec * (i + 1) - htOffy0;
			text_x = offx0;
			Vector2 offset = txtind[i].pixelOffset;
			offset.x = text_x;
			offset.y = text_y;
			txtind[i].pixelOffset = offset;
			txtind[i].text = (i + 1).ToString();
			text_x = offx1;
			offset = txtnomi[i].pixelOffset;
			offset.x = text_x;
			offset.y = text_y;
			txtnomi[i].pixelOffset = offset;
			// ImpostaIrecords must leave at least ten entries in RecordsName, RecordsQuadri and
			// RecordsValue, as rows 0 to 9 read them by index.
			txtnomi[i].text = varbase.RecordsName[i];
			text_x = offxq;
			offset = txtquadri[i].pixelOffset;
			offset.x = text_x;
			offset.y = text_y;
			txtquadri[i].pixelOffset = offset;
			txtquadri[i].text = varbase.RecordsQuadri[i];
			text_x = offx2;
			offset = txtpunti[i].pixelOffset;
			offset.x = text_x;
			offset.y = text_y;
			txtpunti[i].pixelOffset = offset;
			txtpunti[i].text = varbase.RecordsValue[i];
		}
	}
	
	public virtual void disegna2()
	{
		// A zero position returns before anything is shown, leaving the board as it was.
		if (varbase.PosRecordPlayerInt == 0)
		{
			return;
		}
		objtxtplease.SetActive(false);
		objtxtGrInd.SetActive(true);
		objtxtGrNomi.SetActive(true);
		objtxtGrQ.SetActive(true);
		objtxtGrPunti.SetActive(true);
		objtxtind[10].SetActive(true);
		objtxtnomi[10].SetActive(true);
		objtxtquadri[10].SetActive(true);
		objtxtpunti[10].SetActive(true);
		int fsice = h1rec / 2;
		txtind[10].fontSize = fsice;
		txtnomi[10].fontSize = fsice;
		txtquadri[10].fontSize = fsice * 4 / 5;
		txtpunti[10].fontSize = fsice;
		// Positions 1 to 10 put the player row on the y of that ranked row, and larger positions
		// are clamped to the eleventh row; on 480x800, position 25 lands at 800 - 660 - 80 = 60.
		if (varbase.PosRecordPlayerInt < 11)
		{
			text_y = Screen.height - h1rec * varbase.PosRecordPlayerInt - htOffy0;
		}
		else
		{
			text_y = Screen.height - h1rec * 11 - htOffy0;
		}
		text_x = offx0;
		Vector2 offset = txtind[10].pixelOffset;
		offset.x = text_x;
		offset.y = text_y;
		txtind[10].pixelOffset = offset;
		txtind[10].text = varbase.PosRecordPlayerInt.ToString();
		text_x = offx1;
		offset = txtnomi[10].pixelOffset;
		offset.x = text_x;
		offset.y = text_y;
		txtnomi[10].pixelOffset = offset;
		txtnomi[10].text = varbase.NomePlayer;
		text_x = offxq;
		offset = txtquadri[10].pixelOffset;
		offset.x = text_x;
		offset.y = text_y;
		txtquadri[10].pixelOffset = offset;
		// The squares column for the player counts levels whose Qrisolti2 entry is above zero,
		// scanning indices 0 to totaleLivelli - 1.
		int sommaQ = 0;
		for (int x = 0; x < varbase.totaleLivelli; x++)
		{
			if (varbase.Qrisolti2[x] > 0)
			{
				sommaQ++;
			}
		}
		txtquadri[10].text = sommaQ.ToString();
		text_x = offx2;
		offset = txtpunti[10].pixelOffset;
		offset.x = text_x;
		offset.y = text_y;
		txtpunti[10].pixelOffset = offset;
		txtpunti[10].text = varbase.coppeplayer.ToString();
	}
	
	public virtual void Main()
	{
	}
	
}

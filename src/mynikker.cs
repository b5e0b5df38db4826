using System;
using UnityEngine;

/// <summary>
/// Nickname window; the scene must contain "Sfondo" with varbase and "barra_records" with
/// setrecords.
/// </summary>
[Serializable]
public class mynikker : MonoBehaviour
{
	public string localnickname;

	public GUIStyle style;

	private varbase locmyvarbase;

	private GameObject varobjvarbase;

	private setrecords locmysetter;

	private GameObject varobjsetter;

	private int htxt;

	public mynikker()
	{
		localnickname = string.Empty;
	}

	void Start()
	{
		varobjvarbase = GameObject.Find("Sfondo");
		locmyvarbase = (varbase)varobjvarbase.GetComponent("varbase");
		localnickname = varbase.NomePlayer;
		varobjsetter = GameObject.Find("barra_records");
		locmysetter = (setrecords)varobjsetter.GetComponent("setrecords");
	}

	void OnGUI()
	{
		Debug.Log("NICKER ------------------------- " + varbase.NomePlayer);
		htxt = Screen.height / 30;
		style.fontSize = htxt;
		// OnGUI runs several times a frame, so this log line prints over and over while the window
		// is open.
		GUI.Window(0, new Rect((float)(Screen.width / 8), (float)(Screen.height / 4), (float)((Screen.width * 3) / 4), (float)(Screen.height / 4)), new GUI.WindowFunction(settanome), "Click On Your Nick Name", style);
	}

	public void settanome(int id)
	{
		// Changes the shared style's font size, which is reset to 1/30 of the height on the next
		// OnGUI pass.
		htxt = Screen.height / 20;
		style.fontSize = htxt;
		localnickname = GUI.TextField(new Rect((float)(Screen.width / 8), (float)(Screen.height / 12), (float)(Screen.width / 2), (float)(Screen.height / 16)), localnickname, style);
		if (GUI.Button(new Rect((float)(Screen.width / 4), (float)(Screen.height / 6), (float)(Screen.width / 4), (float)htxt), "OK", style))
		{
			locmyvarbase.StartCoroutine(varbase.SetNomePlayer(localnickname));
			locmysetter.primaattivazione();
			StartCoroutine(locmysetter.upweb());
			StartCoroutine(locmysetter.uprankweb());
			locmyvarbase.mynickers.SetActive(false);
			varbase.startmenu();
		}
	}
}

/*
 * Draws a nickname entry window on every GUI pass, prefilled from varbase.NomePlayer. Pressing OK
 * saves the name through a coroutine run on the varbase component, prepares the record bar and
 * starts its two upload coroutines, hides varbase's nickname object and returns to the menu.
 */
using System;
using UnityEngine;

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
		// The setrecords component on barra_records receives the setup and upload calls made when
		// OK is pressed.
		locmysetter = (setrecords)varobjsetter.GetComponent("setrecords");
	}

	void OnGUI()
	{
		Debug.Log("NICKER ------------------------- " + varbase.NomePlayer);
		htxt = Screen.height / 30;
		style.fontSize = htxt;
		// Window id 0; its contents are drawn by settanome, which Unity calls with that id.
		GUI.Window(0, new Rect(Screen.width / 8, Screen.height / 4, (Screen.width * 3) / 4, Screen.height / 4), settanome, "Click On Your Nick Name", style);
	}

	public void settanome(int id)
	{
		htxt = Screen.height / 20;
		style.fontSize = htxt;
		// TextField returns the edited text, so storing it back keeps what the user typed from one
		// GUI pass to the next.
		localnickname = GUI.TextField(new Rect(Screen.width / 8, Screen.height / 12, Screen.width / 2, Screen.height / 16), localnickname, style);
		if (GUI.Button(new Rect(Screen.width / 4, Screen.height / 6, Screen.width / 4, htxt), "OK", style))
		{
			// The save coroutine runs on the varbase component rather than on this one.
			locmyvarbase.StartCoroutine(varbase.SetNomePlayer(localnickname));
			locmysetter.primaattivazione();
			StartCoroutine(locmysetter.upweb());
			StartCoroutine(locmysetter.uprankweb());
			locmyvarbase.mynickers.SetActive(false);
			varbase.startmenu();
		}
	}
}

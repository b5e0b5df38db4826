/*
 * Sets up a help screen. Start finds the varbase component on the object named Sfondo and places
 * the counter text near the top centre, sized to the screen height. iniziapagina then fills that
 * counter from varbase, shows the first page, hides the second, and shows or hides the online
 * buttons depending on varbase.connesso.
 */
using System;
using UnityEngine;

[Serializable]
public class helpmescr : MonoBehaviour
{
	public GameObject varobjpage1;

	public GameObject varobjpage2;

	public GameObject varobjbutlogin;

	public GameObject varobjbutlogout;

	public GameObject varobjbutshare;

	public GameObject varobjbutplay;

	public GameObject varobjbutconti;

	public GameObject varobjtxtnumhe;

	public GameObject varobjportashare;

	private GUIText loctxt;

	private varbase myvarbase;

	void Start()
	{
		GameObject sfondo = GameObject.Find("Sfondo");
		myvarbase = (varbase)sfondo.GetComponent("varbase");
		loctxt = (GUIText)varobjtxtnumhe.GetComponent("GUIText");
		Vector2 offset = loctxt.pixelOffset;
		offset.x = Screen.width / 2;
		// Screen y grows upward, so with a height of 800 the text sits at y 700 with font size 40.
		offset.y = (Screen.height * 7) / 8;
		loctxt.pixelOffset = offset;
		loctxt.fontSize = (Screen.height * 4) / 80;
	}

	public void iniziapagina()
	{
		loctxt.text = "+ " + varbase.numhelpmetogive();
		varobjpage1.SetActive(true);
		varobjpage2.SetActive(false);
		Debug.Log("Pager  ----------------------------");
		if (varbase.connesso)
		{
			Debug.Log("Internet presente  ----------------------------");
			varobjbutlogin.SetActive(true);
			varobjbutlogout.SetActive(true);
			varobjbutshare.SetActive(true);
			varobjbutplay.SetActive(true);
			// The share element is only switched while connected; when offline it keeps whatever
			// state it already had.
			if (varbase.sharable)
			{
				varobjportashare.SetActive(true);
			}
			else
			{
				varobjportashare.SetActive(false);
			}
		}
		else
		{
			Debug.Log("Internet assente  ----------------------------");
			varobjbutlogin.SetActive(false);
			varobjbutlogout.SetActive(false);
			varobjbutshare.SetActive(false);
			varobjbutplay.SetActive(false);
		}
	}
}

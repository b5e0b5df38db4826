/*
 * Builds the game's screens in code and drives them frame by frame through Motore. The constructor
 * first returns every script static to the value it had before any script ran, using a snapshot
 * taken once per process. It then clears the engine and sets the save folder, network state,
 * screen size and layer list, and only then builds the objects, because the builders read those
 * settings. Costruisci makes each object with small helpers that add a texture, text or button
 * script, and wires the scripts' public fields to them. Callers run Fotogrammi(1) after
 * construction so that Start runs; Tap, Drag and Escape then turn input into frames, and Mostra
 * reports what is visible.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The engine's part that the editor's scene would do: it makes the objects that the scripts find
/// by name, wires their public fields, runs frames from touches and keys, and tells what is shown.
/// Objects start in the order they are made, so the play board and the help-me page, whose scripts
/// the game calls before it first shows them, are made before "Sfondo"; the level list after it.
/// </summary>
public class Scena
{
	/// <summary>
	/// A layer's number is its index here, so "Default" is 0 and "Exit" is 7; NameToLayer looks
	/// names up in this list, and Mostra tests bit 1 &lt;&lt; layer of the camera's culling mask.
	/// </summary>
	public static string[] strati = { "Default", "Menu", "Play", "Help", "Records", "Puzzle", "helpme", "Exit" };

	/// <summary>
	/// Shared by every Scena in the process and filled only on first construction, so it holds the
	/// statics' values from before any script ran.
	/// </summary>
	private static Dictionary<FieldInfo, object> primiValori;

	/// <summary>
	/// A new scene in a state that a new process would have: the scripts' statics are set back to
	/// their first values, kept from before any script ran (varbase initialises once per process).
	/// </summary>
	public Scena(string salvataggi, int larghezza = 480, int altezza = 800, NetworkReachability rete = NetworkReachability.ReachableViaLocalAreaNetwork)
	{
		// Reads every static field of the types with no namespace in the scripts' assembly; const
		// and readonly fields are dropped, so only fields that can be assigned are kept and
		// restored.
		primiValori ??= typeof(varbase).Assembly.GetTypes().Where(t => t.Namespace == null)
			.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			.Where(c => !c.IsLiteral && !c.IsInitOnly).ToDictionary(c => c, c => Copia(c.GetValue(null)));
		// Each scene receives its own copy of a stored array, so a script that writes into an
		// element leaves the snapshot as it was for the next scene.
		foreach (KeyValuePair<FieldInfo, object> valore in primiValori) valore.Key.SetValue(null, Copia(valore.Value));
		// Must come before Costruisci: Azzera empties Motore.oggetti, and every new GameObject
		// adds itself to that list.
		Motore.Azzera();
		// Creating a folder that already exists does nothing, so saves from an earlier scene on
		// the same folder are kept.
		Directory.CreateDirectory(salvataggi);
		Application.persistentDataPath = salvataggi;
		Application.internetReachability = rete;
		// Set before Costruisci, because full-screen images take their size from Screen.width and
		// Screen.height.
		Screen.width = larghezza;
		Screen.height = altezza;
		// Replaced before any object is made, since Oggetto resolves layer names against this
		// list.
		LayerMask.strati = strati.ToList();
		Costruisci();
	}

	/// <summary>
	/// Arrays are copied one level deep; any other value, including other reference types, is
	/// returned as the same object.
	/// </summary>
	private static object Copia(object valore)
	{
		return valore is Array vettore ? vettore.Clone() : valore;
	}

	/// <summary>
	/// A child starts with its parent's layer; a named layer replaces it, and with no parent and no
	/// layer the object stays on 0, "Default".
	/// </summary>
	private static GameObject Oggetto(string nome, GameObject genitore, string strato = null)
	{
		GameObject o = new GameObject(nome, genitore);
		if (strato != null) o.layer = LayerMask.NameToLayer(strato);
		return o;
	}

	/// <summary>
	/// The texture takes the object's own name, so Mostra prints that name as the art; with schermo
	/// the inset is the whole screen, for example 0,0 480x800.
	/// </summary>
	private static GameObject Immagine(string nome, GameObject genitore, string strato = null, bool schermo = false)
	{
		GameObject o = Oggetto(nome, genitore, strato);
		GUITexture t = o.AddComponent<GUITexture>();
		t.texture = new Texture2D(nome);
		if (schermo) t.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
		return o;
	}

	/// <summary>
	/// Text left empty is not listed by Mostra until a script sets it.
	/// </summary>
	private static GameObject Testo(string nome, GameObject genitore, string testo = "")
	{
		GameObject o = Oggetto(nome, genitore);
		o.AddComponent<GUIText>().text = testo;
		return o;
	}

	/// <summary>
	/// The tipo number is handed to MenuBottone as given.
	/// </summary>
	private static GameObject Bottone(string nome, GameObject genitore, int tipo, string strato = null)
	{
		GameObject o = Immagine(nome, genitore, strato);
		o.AddComponent<MenuBottone>().tipo = tipo;
		return o;
	}

	/// <summary>
	/// No layer argument, so the back button always shares its parent's layer.
	/// </summary>
	private static GameObject Indietro(string nome, GameObject genitore, int tipo)
	{
		GameObject o = Immagine(nome, genitore);
		o.AddComponent<backbutton>().tipo = tipo;
		return o;
	}

	/// <summary>
	/// Eleven objects named nome0 to nome10 under one parent; crea decides whether each row is a
	/// text or an image.
	/// </summary>
	private static GameObject[] Righe(string nome, GameObject genitore, Func<string, GameObject, GameObject> crea)
	{
		return Enumerable.Range(0, 11).Select(i => crea(nome + i, genitore)).ToArray();
	}

	private void Costruisci()
	{
		// Slots 0 to 3 are filled by the menu buttons, 4 to 7 by the play bar and 8 to 9 by the
		// exit panel, then handed to varbase as Bottonastri.
		GameObject[] bottonastri = new GameObject[10];

		// Play screen
		GameObject playboard = Oggetto("playboard", null, "Play");
		Immagine("cornice", playboard).AddComponent<SetBoard>();
		GameObject basequadro = Immagine("basequadro", playboard);
		basequadro.AddComponent<quadro>();
		GameObject[] pedine = Enumerable.Range(0, 16).Select(i => Immagine("pedina" + i, playboard)).ToArray();
		GameObject[] vuote = Enumerable.Range(0, 3).Select(i => Immagine("vuota" + i, playboard)).ToArray();
		foreach (GameObject p in pedine) p.AddComponent<pedina>();
		// A disabled script gets no Start, Update or OnGUI; Motore starts it on the first frame
		// after it is enabled.
		foreach (GameObject v in vuote) v.AddComponent<pedina>().enabled = false;
		GameObject gr4but = Oggetto("Gr4but", playboard);
		bottonastri[4] = Bottone("bottone_menu", gr4but, 101);
		bottonastri[5] = Bottone("bottone_puzzles", gr4but, 102);
		bottonastri[6] = Bottone("bottone_restart", gr4but, 103);
		bottonastri[7] = Bottone("bottone_helpme", gr4but, 104);
		GameObject barrasolved = Bottone("barra_solved", playboard, 200);
		GameObject bravo = Immagine("bravo_panel", playboard);
		bravo.AddComponent<animazione_bravo>();
		GameObject puntivinti = Testo("txtpuntivinti", bravo);
		Immagine("great_panel", playboard);
		GameObject punteggio = Immagine("punteggio", playboard);
		setPunteggio sp = punteggio.AddComponent<setPunteggio>();
		sp.objtxtcoppe = Testo("txtcoppe", punteggio);
		sp.objtxtmosse = Testo("txtmosse", punteggio);
		sp.objtxtnumpuz = Testo("txtnumpuz", punteggio);
		sp.objtxtpotcoppe = Testo("txtpotcoppe", punteggio);
		sp.objtxtrecord = Testo("txtrecord", punteggio);
		sp.objtxttop = Testo("txttop", punteggio);
		sp.barracoppeobj = Immagine("barracoppe", punteggio);
		sp.barramosseobj = Immagine("barramosse", punteggio);
		GameObject tutorial = Immagine("tutorial", playboard);
		tutorial.AddComponent<setTutorial>();
		GameObject conferma = Immagine("conferma", playboard, null, true);
		Bottone("bottone_annulla", conferma, 302);
		Bottone("bottone_riparti", conferma, 303);
		GameObject freccia1 = Immagine("freccia", playboard);
		freccia1.AddComponent<freccia>();
		GameObject soundoff = Immagine("bottone_soundoff", playboard);
		soundoff.AddComponent<soundscr>().tipo = 1;
		GameObject soundon = Immagine("bottone_soundon", playboard);
		soundon.AddComponent<soundscr>().tipo = 2;
		// Inactive objects are not found by GameObject.Find and their scripts neither start nor
		// run until SetActive(true).
		soundoff.SetActive(false);

		// Help-me page
		GameObject helpmepage = Immagine("Helpmepage", null, "helpme", true);
		helpmescr hs = helpmepage.AddComponent<helpmescr>();
		hs.varobjpage1 = Immagine("pagina1", helpmepage);
		hs.varobjpage2 = Immagine("pagina2", helpmepage);
		hs.varobjbutlogin = Immagine("bottone_login", helpmepage);
		hs.varobjbutlogout = Immagine("bottone_logout", helpmepage);
		hs.varobjbutplay = Bottone("bottone_video", helpmepage, 600);
		hs.varobjbutshare = Bottone("bottone_share", helpmepage, 601);
		hs.varobjbutconti = Immagine("bottone_conti", helpmepage);
		hs.varobjportashare = Immagine("portashare", helpmepage);
		hs.varobjtxtnumhe = Testo("txtnumhelp", helpmepage);
		GameObject botbackhelpme = Indietro("indietro_helpme", helpmepage, 6);

		// Records screen
		GameObject records = Oggetto("records", null, "Records");
		GameObject barrarecords = Immagine("barra_records", records);
		setrecords sr = barrarecords.AddComponent<setrecords>();
		sr.objtxtGrInd = Oggetto("GrInd", records);
		sr.objtxtGrNomi = Oggetto("GrNomi", records);
		sr.objtxtGrQ = Oggetto("GrQ", records);
		sr.objtxtGrPunti = Oggetto("GrPunti", records);
		sr.objtxtind = Righe("rank", sr.objtxtGrInd, (n, g) => Testo(n, g));
		sr.objtxtnomi = Righe("nome", sr.objtxtGrNomi, (n, g) => Testo(n, g));
		sr.objtxtquadri = Righe("risolti", sr.objtxtGrQ, (n, g) => Testo(n, g));
		sr.objtxtpunti = Righe("coppe", sr.objtxtGrPunti, (n, g) => Testo(n, g));
		sr.objtxtplease = Testo("attesa", records, "Please wait...");
		sr.objtxtplease.AddComponent<setwait>();
		Bottone("bottone_nickname", records, 500);
		GameObject nickers = Oggetto("nickname", records);
		nickers.AddComponent<mynikker>().style = new GUIStyle();
		// Its OnGUI, which draws through GUI.Window and GUI.TextField, runs only once the object
		// is switched on.
		nickers.SetActive(false);

		// Help screen
		GameObject help = Immagine("help", null, "Help", true);
		// Inherits the "Help" layer from its full-screen parent.
		Indietro("indietro_help", help, 1);

		// Menu
		GameObject menu = Oggetto("menu", null, "Menu");
		Immagine("titolo", menu).AddComponent<setTitolo>();
		bottonastri[0] = Bottone("bottone_rate", menu, 1);
		bottonastri[1] = Bottone("bottone_help", menu, 2);
		bottonastri[2] = Bottone("bottone_records", menu, 3);
		bottonastri[3] = Bottone("bottone_livelli", menu, 4);
		Bottone("bottone_play", menu, 5);

		// Exit panel
		bottonastri[8] = Bottone("bottone_torna", null, 300, "Exit");
		bottonastri[9] = Bottone("bottone_esci", null, 301, "Exit");

		// The background, which runs the game
		GameObject sfondo = Immagine("Sfondo", null);
		sfondo.AddComponent<SetSfondo>();
		// Component.audio returns the first AudioSource on the object, so this is the source every
		// script on Sfondo plays through.
		sfondo.AddComponent<AudioSource>();
		varbase vb = sfondo.AddComponent<varbase>();
		sfondo.AddComponent<soluzioni>();
		vb.googleAnalytics = sfondo.AddComponent<GoogleAnalyticsV3>();
		vb.pedine = pedine;
		vb.posV = vuote;
		vb.Bottonastri = bottonastri;
		vb.varobjfreccia1 = freccia1;
		vb.varobjpunteggio = punteggio;
		vb.varobjtutorial = tutorial;
		vb.varobjconferma = conferma;
		vb.mynickers = nickers;
		vb.varobjhelpmepage = helpmepage;
		vb.botbackhelpme = botbackhelpme;
		vb.varobjbarrasolved = barrasolved;
		vb.botsoundon = soundon;
		vb.botsoundoff = soundoff;
		vb.varobjtxtpuntivinti = puntivinti;
		// Clips carry only a name, which AudioSource.Play prints.
		vb.applausi_sound = new AudioClip("applausi");
		vb.startmove_sound = new AudioClip("startmove");
		vb.moved_sound = new AudioClip("moved");

		// Level list
		GameObject puzzles = Oggetto("puzzles", null, "Puzzle");
		GameObject barrapuzzle = Immagine("barra_puzzle", puzzles);
		setbarrapuzzle bp = barrapuzzle.AddComponent<setbarrapuzzle>();
		bp.varobjtxtnumpuzzle = Testo("txtnumpuzzle", puzzles);
		bp.varobjtxtnumsolved = Testo("txtnumsolved", puzzles);
		bp.objpuzzleind = Righe("riga", puzzles, (n, g) => Immagine(n, g));
		bp.objtxtind = Righe("numero", puzzles, (n, g) => Testo(n, g));
		bp.objtxtmos = Righe("mosse", puzzles, (n, g) => Testo(n, g));
		bp.objpuzzleloc = Righe("lucchetto", puzzles, (n, g) => Immagine(n, g));
		bp.objpuzzleplay = Righe("gioca", puzzles, (n, g) => Immagine(n, g));
		foreach (GameObject g in bp.objpuzzleplay) g.AddComponent<playdapuzzle>();
		Indietro("indietro_livelli", puzzles, 2);
	}

	public void Fotogrammi(int quanti)
	{
		// Each frame has no touch and no key; the loop stops early once Application.Quit has run,
		// and zero or fewer frames does nothing.
		for (int i = 0; i < quanti && !Motore.uscito; i++) Motore.Fotogramma(new Touch[0], false);
	}

	private static void Tocco(float x, float y, TouchPhase fase)
	{
		// One frame per touch phase; Motore clears the touches when the frame ends, so each phase
		// is seen only in its own frame.
		Motore.Fotogramma(new[] { new Touch { position = new Vector2(x, y), phase = fase } }, false);
	}

	/// <summary>A touch begins and ends at x,y; one more frame lets what it started go on.</summary>
	public void Tap(float x, float y)
	{
		Tocco(x, y, TouchPhase.Began);
		Tocco(x, y, TouchPhase.Ended);
		Fotogrammi(1);
	}

	/// <summary>A touch begins, moves in steps of at most 10 pixels, and ends.</summary>
	public void Drag(float x1, float y1, float x2, float y2)
	{
		// Steps come from the larger axis distance: from 0,0 to 25,5 the distance is 25, 25/10 =
		// 2.5, rounded up to 3 moves, at 8.3,1.7, 16.7,3.3 and 25,5; a drag of zero length still
		// gets one move.
		int passi = Math.Max(1, (int)Math.Ceiling(Math.Max(Math.Abs(x2 - x1), Math.Abs(y2 - y1)) / 10));
		Tocco(x1, y1, TouchPhase.Began);
		// At i = passi the full difference is added, so the last move lands on x2,y2 and the
		// release follows at that point.
		for (int i = 1; i <= passi; i++) Tocco(x1 + (x2 - x1) * i / passi, y1 + (y2 - y1) * i / passi, TouchPhase.Moved);
		Tocco(x2, y2, TouchPhase.Ended);
		Fotogrammi(1);
	}

	public void Escape()
	{
		// Input.GetKey(KeyCode.Escape) is true only during this frame; the following empty frame
		// lets what it started carry on.
		Motore.Fotogramma(new Touch[0], true);
		Fotogrammi(1);
	}

	/// <summary>
	/// The renderer's part: each texture and text that is visible (active, enabled, on a layer the
	/// camera shows), with its art or string and its rectangle or position, then the GUI drawn.
	/// </summary>
	public List<string> Mostra()
	{
		List<string> righe = new List<string>();
		foreach (GameObject o in Motore.oggetti)
		{
			// Objects are listed in the order they were made; a camera reset by Azzera has a mask
			// of -1, which lets every layer through.
			if (!o.activeInHierarchy || (Camera.main.cullingMask & (1 << o.layer)) == 0) continue;
			GUITexture t = (GUITexture)o.GetComponent(typeof(GUITexture));
			// Behaviours convert to bool by a null check, so an object without a GUITexture is
			// skipped; an image without a texture is printed as "none".
			if (t && t.enabled) righe.Add("texture " + o.name + " [" + (t.texture ? t.texture.name : "none") + "] " + t.pixelInset);
			GUIText s = (GUIText)o.GetComponent(typeof(GUIText));
			if (s && s.enabled && s.text != string.Empty) righe.Add("text " + o.name + " '" + s.text + "' at " + s.pixelOffset.x + "," + s.pixelOffset.y);
		}
		// Motore empties the GUI list at the start of each OnGUI pass, so these lines come from
		// the latest frame only.
		righe.AddRange(Motore.gui.Select(g => "gui " + g));
		return righe;
	}
}

/*
 * Holds the shared state and screen flow of a grid puzzle in which pieces slide into empty cells.
 * One varbase component, on the object named Sfondo and kept in the static myvarbase, owns the
 * inspector references, while static fields carry level, move, score and help state. inizializza
 * runs once: it loads saved progress from plain-text files under Application.persistentDataPath,
 * checks the connection and opens the menu. The start* methods switch screens by toggling camera
 * layers, panels and button groups and by setting fasegioco, which Update reads to route the
 * Escape key. A move calls a SpostaPed* method, which swaps the empty markers across the piece and
 * then counts the move and checks for a solve; impostarisolto then awards cups, unlocks a level,
 * saves everything and uploads the score.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

[System.Serializable]
public class varbase : MonoBehaviour
{
	/// <summary>
	/// Gives the inspector arrays default lengths that match the loops below: 16 pieces, 3
	/// empty-cell markers and 10 buttons. Arrays assigned in the Unity inspector replace these when
	/// the component is deserialized.
	/// </summary>
	public varbase() {
		pedine = new UnityEngine.GameObject[16];
		posV = new UnityEngine.GameObject[3];
		Bottonastri = new UnityEngine.GameObject[10];
	}
	
	/// <summary>
	/// When true, Escape on the menu quits the application instead of opening the exit screen.
	/// </summary>
	private bool intestexit;
	
	/// <summary>
	/// When true, analytics sessions, screens and events are skipped. The analytics calls in this
	/// class test it before sending anything.
	/// </summary>
	private bool intestanalytics;
	
	/// <summary>
	/// Sound switch read by the play* methods. salvasound stores it as "1" for on and "2" for off.
	/// </summary>
	private bool sounderon = true;
	
	/// <summary>
	/// Number of Bottonastri entries that disattivabottoni hides. It must not exceed the array
	/// length, or the loop throws an index exception.
	/// </summary>
	private int numBotTot = 10;
	
	/// <summary>
	/// Analytics tracker. Its Unity implicit bool test (false when missing or destroyed) gates the
	/// logging calls.
	/// </summary>
	public GoogleAnalyticsV3 googleAnalytics;
	
	/// <summary>
	/// Snapshot of the grid column of each of the 16 pieces, with rows in posizioniY, written by
	/// memorizzaposizionequadro. cambiataposizionequadro compares the board against this snapshot
	/// to decide whether a move happened.
	/// </summary>
	[System.NonSerialized]
	public static int[] posizioniX = new int[16];
	
	[System.NonSerialized]
	public static int[] posizioniY = new int[16];
	
	/// <summary>
	/// Snapshot of the three empty markers' positions, with rows in posizioniYV. It is written
	/// together with the piece snapshot, but cambiataposizionequadro does not compare it.
	/// </summary>
	[System.NonSerialized]
	public static int[] posizioniXV = new int[3];
	
	[System.NonSerialized]
	public static int[] posizioniYV = new int[3];
	
	/// <summary>
	/// Piece objects, each carrying a pedina component with tipo, posx and posy. The index into
	/// this array is what the Libera* and SpostaPed* methods receive as indselezionata.
	/// </summary>
	public GameObject[] pedine;
	
	/// <summary>
	/// Empty-cell markers, also pedina components. The move methods scan only the first numvuote
	/// entries, and a marker's position is treated as a free cell.
	/// </summary>
	public GameObject[] posV;
	
	/// <summary>
	/// Buttons grouped by index: 0 to 3 belong to the menu, 4 to 7 to play, and 8 and 9 to the exit
	/// screen.
	/// </summary>
	public GameObject[] Bottonastri;
	
	/// <summary>
	/// Sets the length of the per-level arrays below. Static field initializers run in textual
	/// order, so this field must stay declared above them, or those arrays would be created with
	/// length 0. The saved files hold one line per level, so changing this value also changes their
	/// format.
	/// </summary>
	[System.NonSerialized]
	public static int totaleLivelli = 71;
	
	/// <summary>
	/// Current level, where 0 is the tutorial board. QHelpizzati is indexed by livello itself,
	/// while Qrisolti2, Qminimi and Qptquadri are indexed by livello - 1.
	/// </summary>
	[System.NonSerialized]
	public static int livello = 1;
	
	/// <summary>
	/// Set once in inizializza to Screen.height * 4 / 800 with integer division. A 1600-pixel
	/// screen gives 8, and a 799-pixel screen gives 3.
	/// </summary>
	[System.NonSerialized]
	public static int oldventi;
	
	[System.NonSerialized]
	public static int y1boarder;
	
	[System.NonSerialized]
	public static int y2boarder;
	
	[System.NonSerialized]
	public static int y1board;
	
	[System.NonSerialized]
	public static int y2board;
	
	/// <summary>
	/// Screen code read by Update: 0 for the menu or background, 1 for play, 2 for tutorial play, 3
	/// for records, 4 for help, 5 for puzzles, 6 for the help-me page and 10 for the exit screen.
	/// </summary>
	[System.NonSerialized]
	public static int fasegioco;
	
	/// <summary>
	/// Set to 2 while a help arrow guides the moves. It goes back to 0 when help is off or when the
	/// granted help moves or the stored solution run out.
	/// </summary>
	[System.NonSerialized]
	public static int statohelpme;
	
	[System.NonSerialized]
	public static int sidesol = 1;
	
	/// <summary>
	/// Per level, 1 once the level is solved and 0 otherwise. This flag switches the cup and bar
	/// formulas from first-solve mode to replay mode.
	/// </summary>
	[System.NonSerialized]
	public static int[] Qrisolti2 = new int[totaleLivelli];
	
	/// <summary>
	/// Fewest moves recorded for a solved level; it stays 0 until the first solve.
	/// </summary>
	[System.NonSerialized]
	public static int[] Qminimi = new int[totaleLivelli];
	
	/// <summary>
	/// Cups earned so far on a level. settaminmaxcoppe and maxcoppequadroFunc subtract it from the
	/// level's cap, so replays can bring the total up to the cap but not beyond it.
	/// </summary>
	[System.NonSerialized]
	public static int[] Qptquadri = new int[totaleLivelli];
	
	/// <summary>
	/// Non-zero for an unlocked level. aproalmeno10quadri sets it, and intsbloccati counts the
	/// non-zero entries.
	/// </summary>
	[System.NonSerialized]
	public static int[] QUnLockquadri = new int[totaleLivelli];
	
	/// <summary>
	/// Help moves granted for a level. The arrow guides moves while mossahelp is below this count,
	/// and any non-zero value makes Restartgame enter help mode.
	/// </summary>
	[System.NonSerialized]
	public static int[] QHelpizzati = new int[totaleLivelli];
	
	/// <summary>
	/// Leaderboard rows, holding a value, a name and a level count across the three arrays.
	/// svuotaleaderboard clears all 20 slots, and ImpostaIrecords fills the first 10.
	/// </summary>
	[System.NonSerialized]
	public static string[] RecordsValue = new string[20];
	
	[System.NonSerialized]
	public static string[] RecordsName = new string[20];
	
	[System.NonSerialized]
	public static string[] RecordsQuadri = new string[20];
	
	[System.NonSerialized]
	public static bool isconnected;
	
	/// <summary>
	/// Player name, saved in infoP and sent URL-escaped with each leaderboard request.
	/// </summary>
	[System.NonSerialized]
	public static string NomePlayer = "Anonymous";
	
	/// <summary>
	/// The value "0" marks an id not yet assigned. ImpostaMyIndoLeader replaces it once with a
	/// server reply, and it is sent as idh.
	/// </summary>
	[System.NonSerialized]
	public static string IdPlayer2 = "0";
	
	/// <summary>
	/// Help arrow, placed and textured by impostasoprafreccia and hidden by toglifreccia and
	/// disattivabottoni.
	/// </summary>
	public GameObject varobjfreccia1;
	
	public GameObject varobjpunteggio;
	
	public GameObject varobjtutorial;
	
	public GameObject varobjfbcontr;
	
	public GameObject varobjconferma;
	
	public GameObject mynickers;
	
	public GameObject varobjhelpmepage;
	
	public GameObject botbackhelpme;
	
	/// <summary>
	/// While this object is active, impostasound ignores sound toggles.
	/// </summary>
	public GameObject varobjbarrasolved;
	
	public GameObject botsoundon;
	
	public GameObject botsoundoff;
	
	/// <summary>
	/// All three clips share the component's single AudioSource, so starting one clip stops the one
	/// playing.
	/// </summary>
	public AudioClip applausi_sound;
	
	public AudioClip startmove_sound;
	
	public AudioClip moved_sound;
	
	public GameObject varobjtxtpuntivinti;
	
	/// <summary>
	/// Starting value for diamanti, used until an H file is loaded.
	/// </summary>
	[System.NonSerialized]
	public static int diamantibase = 3;
	
	/// <summary>
	/// Level of the last board snapshot. apriultimapos restores a saved board only when this equals
	/// livello.
	/// </summary>
	[System.NonSerialized]
	public static int lastlivello = 0;
	
	/// <summary>
	/// Set by impostarisolto. While it is true, the SpostaPed* methods return without moving, until
	/// Restartgame clears it through toglirisolto.
	/// </summary>
	[System.NonSerialized]
	public static bool risolto = false;
	
	/// <summary>
	/// How many posV markers are in use. The loops stop on i != numvuote, so the value must lie
	/// between 0 and 3.
	/// </summary>
	[System.NonSerialized]
	public static int numvuote = 0;
	
	[System.NonSerialized]
	public static bool alternataped1;
	
	/// <summary>
	/// Number of pieces compared for move detection; memorizzaposizionequadro still snapshots all
	/// 16.
	/// </summary>
	[System.NonSerialized]
	public static int numpedine = 0;
	
	/// <summary>
	/// Move counter for the current board. It rises once per detected position change and feeds the
	/// cup and bar formulas.
	/// </summary>
	[System.NonSerialized]
	public static int contamosse = 0;
	
	[System.NonSerialized]
	public static int oldcontamosse;
	
	/// <summary>
	/// Total cups for the player, saved in the basic file and sent as the score.
	/// </summary>
	[System.NonSerialized]
	public static int coppeplayer;
	
	[System.NonSerialized]
	public static int stelleplayer;
	
	/// <summary>
	/// Index of the next solution step in soluzioni.indped and soluzioni.dir.
	/// </summary>
	[System.NonSerialized]
	public static int mossahelp;
	
	/// <summary>
	/// Leaderboard endpoint. SetMyScoreleaderboard and SetNomePlayer append a query string that
	/// begins with ?name=.
	/// </summary>
	[System.NonSerialized]
	public static string URLAddScore = "http://www.leaderboard-host.example/Games/unpuzzle/leaderboard/AddScore.php";
	
	/// <summary>
	/// Decides where Escape leads from the puzzle screen: 0 goes to the menu, and any other value
	/// goes back to play.
	/// </summary>
	[System.NonSerialized]
	public static int provenienzaPuzzle;
	
	[System.NonSerialized]
	public static int PosRecordPlayerInt = 0;
	
	[System.NonSerialized]
	public static string PosRecordPlayerStr;
	
	[System.NonSerialized]
	public static bool incaricamentorecord = false;
	
	/// <summary>
	/// Bar and cup values captured at solve time, before that solve changes the level's records.
	/// </summary>
	[System.NonSerialized]
	public static float old_parambarramosse = 0;
	
	[System.NonSerialized]
	public static float old_parambarracoppe = 0;
	
	[System.NonSerialized]
	public static int old_potenzialicoppe = 0;
	
	/// <summary>
	/// Set when the bravo panel and the next-level bar appear after a solve; inizializza resets it.
	/// </summary>
	[System.NonSerialized]
	public static bool inNextLevel = false;
	
	/// <summary>
	/// Cups won by the last solve; mettipuntibravo shows this number.
	/// </summary>
	[System.NonSerialized]
	public static int puntiappenaaggiunti = 0;
	
	/// <summary>
	/// testRisolto reports a solve when pedwinner sits at column 0 in row posywinner - 1.
	/// </summary>
	[System.NonSerialized]
	public static int posywinner = 0;
	
	/// <summary>
	/// Index in pedine of the piece that must reach the goal.
	/// </summary>
	[System.NonSerialized]
	public static int pedwinner;
	
	/// <summary>
	/// Cup range for the current level. settaminmaxcoppe sets the range and potenzialicoppe
	/// interpolates within it.
	/// </summary>
	[System.NonSerialized]
	public static int maxcoppequadro = 0;
	
	[System.NonSerialized]
	public static int mincoppequadro = 0;
	
	[System.NonSerialized]
	public static int maxstellequadro = 0;
	
	[System.NonSerialized]
	public static int minstellequadro = 0;
	
	/// <summary>
	/// Reference move count that the cup and bar formulas measure contamosse against.
	/// </summary>
	[System.NonSerialized]
	public static int numMinmosse;
	
	[System.NonSerialized]
	public static int ofy1quadro = 0;
	
	[System.NonSerialized]
	public static int ofy2quadro = 0;
	
	/// <summary>
	/// Stays 0 until the tutorial board (level 0) is solved. While it is 0, startPlay sends the
	/// player to startPlay0; it is saved in S0.txt.
	/// </summary>
	[System.NonSerialized]
	public static int fattoquadro0 = 0;
	
	/// <summary>
	/// Saved as the first line of the H file and loaded before the per-level help counts.
	/// </summary>
	[System.NonSerialized]
	public static int diamanti;
	
	/// <summary>
	/// The varbase component on Sfondo. Static methods reach the inspector fields through it, so
	/// inizializza must run before any of them.
	/// </summary>
	[System.NonSerialized]
	public static varbase myvarbase;
	
	[System.NonSerialized]
	public static soluzioni lesoluzioni;
	
	[System.NonSerialized]
	public static quadro myquadro;
	
	/// <summary>
	/// Guards inizializza so it runs once per process, even if Start fires again on another
	/// instance or after a scene reload.
	/// </summary>
	[System.NonSerialized]
	private static bool inizializzata = false;
	
	/// <summary>
	/// Screen roots found by name in inizializza and switched on and off by the start* methods.
	/// </summary>
	[System.NonSerialized]
	private static GameObject varobjplayboard;
	
	[System.NonSerialized]
	private static GameObject varobjmenu;
	
	[System.NonSerialized]
	private static GameObject varobjrecords;
	
	[System.NonSerialized]
	private static GameObject varobjpuzzle;
	
	[System.NonSerialized]
	private static GameObject varobjhelp;
	
	[System.NonSerialized]
	private static GameObject varobjhelpme;
	
	[System.NonSerialized]
	private static GameObject varobjplay4but;
	
	[System.NonSerialized]
	private static GameObject varobjplaynextbut;
	
	[System.NonSerialized]
	private static GameObject varobjbravoimg;
	
	/// <summary>
	/// Texture of the bravo panel. inizializza sizes it, and impostarisolto disables it before
	/// starting the bravo animation.
	/// </summary>
	[System.NonSerialized]
	private static GUITexture vartexturebravo;
	
	[System.NonSerialized]
	private static GameObject varobjgreatimg;
	
	private helpmescr lohelpmescr;
	
	/// <summary>
	/// Stays true while Escape is held, so one press triggers one action.
	/// </summary>
	private bool justkeyed = false;
	
	/// <summary>
	/// Counters saved in AN.txt and sent with each score request.
	/// </summary>
	[System.NonSerialized]
	private static int videovisti;
	
	[System.NonSerialized]
	private static int totaltimegiocato;
	
	[System.NonSerialized]
	private static int giornigiocati;
	
	[System.NonSerialized]
	private static int partiteiniziate;
	
	[System.NonSerialized]
	private static int interstizialvisti;
	
	[System.NonSerialized]
	private static int fbshared;
	
	/// <summary>
	/// Start of the play-time interval not yet added to totaltimegiocato; salvainfoanalytics resets
	/// it on each save.
	/// </summary>
	[System.NonSerialized]
	private static System.DateTime timeapertura;
	
	[System.NonSerialized]
	private static System.DateTime timesalvataggio;
	
	[System.NonSerialized]
	public static bool connesso;
	
	/// <summary>
	/// Day of year stored at the last save. apriinfoanalytics compares it with today to count a new
	/// play day.
	/// </summary>
	[System.NonSerialized]
	private static int lastdayplayed;
	
	/// <summary>
	/// Day of year of the last share. The value 400 lies outside DayOfYear's range of 1 to 366, so
	/// on a first run today always differs and sharing is allowed.
	/// </summary>
	[System.NonSerialized]
	private static int dayshare = 400;
	
	/// <summary>
	/// True when today's day of year differs from dayshare; incrementaFB clears it.
	/// </summary>
	[System.NonSerialized]
	public static bool sharable;
	
	public virtual void Start()
	{
		// Every varbase's Start calls this method, but the static guard lets only the first call
		// do the work.
		varbase.inizializza();
	}

	
	public virtual void Update()
	{
		// GetKey is true on every frame the key is held. justkeyed turns that into a single action
		// per press, and it resets on the first frame the key is up.
		if (Input.GetKey(KeyCode.Escape))
		{
			// Audio is stopped on every held frame, before the single-press check.
			varbase.myvarbase.audio.Stop();
			if (!this.justkeyed)
			{
				int fase = varbase.fasegioco;
				if (fase == 0)
				{
					// On the menu, Escape quits only when intestexit is set; otherwise it opens
					// the exit screen. Escape on the exit screen (fase 10) then returns to the
					// menu.
					if (this.intestexit)
					{
						if (!this.intestanalytics)
						{
							// The analytics session is closed before quitting unless analytics are
							// turned off.
							varbase.myvarbase.googleAnalytics.StopSession();
						}
						Application.Quit();
					}
					else
					{
						varbase.startExit();
					}
				}
				else if (fase == 1)
				{
					varbase.startmenu();
				}
				else if (fase == 2)
				{
					varbase.startmenu();
				}
				else if (fase == 3)
				{
					varbase.startmenu();
				}
				else if (fase == 4)
				{
					varbase.startmenu();
				}
				else if (fase == 5)
				{
					// Puzzle screen: the destination depends on provenienzaPuzzle.
					if (varbase.provenienzaPuzzle == 0)
					{
						varbase.startmenu();
					}
					else
					{
						varbase.startPlay();
					}
				}
				else if (fase == 6)
				{
					// On the help-me page, Escape returns to play only while the back button is
					// shown; otherwise the press does nothing.
					if (this.botbackhelpme.activeSelf)
					{
						varbase.startPlay();
					}
				}
				else if (fase == 10)
				{
					varbase.startmenu();
				}
				else
				{
					varbase.startmenu();
				}
			}
			// Set after the branch, so holding the key does not repeat the action on later frames.
			this.justkeyed = true;
		}
		else
		{
			this.justkeyed = false;
		}
	}

	
	public static void inizializza()
	{
		if (varbase.inizializzata)
		{
			return;
		}
		// Starts the first play-time interval, which salvainfoanalytics later turns into whole
		// minutes.
		varbase.timeapertura = System.DateTime.Now;
		varbase.inizializzata = true;
		// Example: a screen 1600 pixels high gives 1600 * 4 / 800 = 8.
		varbase.oldventi = (Screen.height * 4) / 800;
		GameObject sfondo = GameObject.Find("Sfondo");
		// Both shared components come from Sfondo, not from the instance whose Start ran, so every
		// static method uses the same varbase.
		varbase.myvarbase = ((varbase)sfondo.GetComponent(typeof(varbase)));
		varbase.lesoluzioni = ((soluzioni)sfondo.GetComponent(typeof(soluzioni)));
		varbase.varobjplayboard = GameObject.Find("playboard");
		varbase.varobjmenu = GameObject.Find("menu");
		varbase.varobjrecords = GameObject.Find("records");
		varbase.varobjpuzzle = GameObject.Find("puzzles");
		varbase.varobjhelp = GameObject.Find("help");
		varbase.varobjhelpme = GameObject.Find("Helpmepage");
		varbase.varobjplay4but = GameObject.Find("Gr4but");
		varbase.varobjplaynextbut = GameObject.Find("barra_solved");
		varbase.varobjbravoimg = GameObject.Find("bravo_panel");
		varbase.varobjgreatimg = GameObject.Find("great_panel");
		// lohelpmescr is read from the help-me page object assigned in the inspector;
		// starthelpmepage calls it later.
		varbase.myvarbase.lohelpmescr = ((helpmescr)varbase.myvarbase.varobjhelpmepage.GetComponent(typeof(helpmescr)));
		GUITexture texturegreat = null;
		varbase.vartexturebravo = ((GUITexture)varbase.varobjbravoimg.GetComponent(typeof(GUITexture)));
		// Sizes the bravo panel to full width and a quarter of the height, centred vertically. At
		// 800 pixels high it is 200 high with y = 400 - 100 = 300, so it spans 300 to 500.
		Rect inset = varbase.vartexturebravo.pixelInset;
		inset.width = Screen.width;
		inset.height = Screen.height / 4;
		inset.x = 0;
		inset.y = (Screen.height / 2) - (Screen.height / 8);
		varbase.vartexturebravo.pixelInset = inset;
		// The great panel fills the whole screen.
		texturegreat = ((GUITexture)varbase.varobjgreatimg.GetComponent(typeof(GUITexture)));
		inset = texturegreat.pixelInset;
		inset.width = Screen.width;
		inset.height = Screen.height;
		inset.x = 0;
		inset.y = 0;
		texturegreat.pixelInset = inset;
		// Clears the per-level arrays first, so a missing save file leaves zeros rather than
		// earlier values.
		int i = 0;
		for (; (i != varbase.totaleLivelli); i++)
		{
			varbase.Qrisolti2[i] = 0;
			varbase.Qminimi[i] = 0;
			varbase.Qptquadri[i] = 0;
			varbase.QUnLockquadri[i] = 0;
			varbase.QHelpizzati[i] = 0;
		}
		varbase.provenienzaPuzzle = 0;
		varbase.inNextLevel = false;
		// Unlocks the first unsolved level before loading; if a K file exists, aprisbloccati then
		// overwrites the unlock flags.
		varbase.aproalmeno10quadri();
		// diamanti and fattoquadro0 get defaults before apritutto, so the loaded files override
		// them.
		varbase.diamanti = varbase.diamantibase;
		varbase.fattoquadro0 = 0;
		varbase.apritutto();
		// Incremented after apritutto, so the count of started games builds on the loaded value.
		varbase.partiteiniziate++;
		varbase.svuotaleaderboard();
		// A blocking network check run once at start. Its result gates analytics and the score
		// uploads for the rest of the session.
		varbase.connesso = varbase.CheckForInternetConnection();
		if (varbase.connesso)
		{
			// StartSession runs before the tracker's implicit bool test; that test decides only
			// whether the Start screen is logged.
			if (!varbase.myvarbase.intestanalytics)
			{
				varbase.myvarbase.googleAnalytics.StartSession();
				if (varbase.myvarbase.googleAnalytics)
				{
					varbase.myvarbase.googleAnalytics.LogScreen("Start");
				}
				else
				{
					UnityEngine.MonoBehaviour.print("Niente Analytics");
				}
			}
		}
		else
		{
			UnityEngine.MonoBehaviour.print("Niente Internet");
		}
		// The menu is the first screen shown.
		varbase.startmenu();
	}

	
	/// <summary>
	/// Maps codes 1 to 9 to fixed event names, with the label "Livello = n" taken from the current
	/// level, and passes later as the event value. Other codes send nothing. The print runs whether
	/// or not anything is sent.
	/// </summary>
	public virtual void mandaanalisi(int cod, int later)
	{
		UnityEngine.MonoBehaviour.print("Manda analytics " + cod);
		// Events are sent only when analytics are enabled, the start-up connection check passed
		// and the tracker exists.
		if (((!this.intestanalytics && varbase.connesso) && varbase.myvarbase.googleAnalytics))
		{
			if (cod == 1)
			{
				varbase.myvarbase.googleAnalytics.LogEvent("Risolto", "Livello = " + varbase.livello, string.Empty, later);
			}
			else if (cod == 2)
			{
				varbase.myvarbase.googleAnalytics.LogEvent("Restart", "Livello = " + varbase.livello, string.Empty, later);
			}
			else if (cod == 3)
			{
				varbase.myvarbase.googleAnalytics.LogEvent("InPlay", "Livello = " + varbase.livello, string.Empty, later);
			}
			else if (cod == 4)
			{
				varbase.myvarbase.googleAnalytics.LogEvent("Fb Share", "Livello = " + varbase.livello, string.Empty, later);
			}
			else if (cod == 5)
			{
				varbase.myvarbase.googleAnalytics.LogEvent("AdvVideo", "Livello = " + varbase.livello, string.Empty, later);
			}
			else if (cod == 6)
			{
				varbase.myvarbase.googleAnalytics.LogEvent("Helpme", "Livello = " + varbase.livello, string.Empty, later);
			}
			else if (cod == 7)
			{
				varbase.myvarbase.googleAnalytics.LogEvent("Puzzle", "Livello = " + varbase.livello, string.Empty, later);
			}
			else if (cod == 8)
			{
				varbase.myvarbase.googleAnalytics.LogEvent("Records", "Livello = " + varbase.livello, string.Empty, later);
			}
			else if (cod == 9)
			{
				varbase.myvarbase.googleAnalytics.LogEvent("Rateme", "Livello = " + varbase.livello, string.Empty, later);
			}
		}
	}

	
	/// <summary>
	/// Records one more watched video, saves AN.txt (which also adds the elapsed minutes) and
	/// uploads the updated counters as a coroutine on this component.
	/// </summary>
	public virtual void incrementaVideo()
	{
		varbase.videovisti++;
		varbase.salvainfoanalytics();
		this.StartCoroutine(varbase.SetMyScoreleaderboard());
	}

	
	/// <summary>
	/// Counts a share and blocks another share until the day of year changes. dayshare is saved at
	/// once so the block survives a restart.
	/// </summary>
	public virtual void incrementaFB()
	{
		varbase.fbshared++;
		varbase.sharable = false;
		int oggi = System.DateTime.Now.DayOfYear;
		varbase.dayshare = oggi;
		varbase.salvainfoanalytics();
		this.StartCoroutine(varbase.SetMyScoreleaderboard());
	}

	
	/// <summary>
	/// Hides buttons 0 to numBotTot - 1 plus the tutorial, confirmation and arrow objects. The
	/// start* methods call it before showing their own button group.
	/// </summary>
	public static void disattivabottoni()
	{
		int i;
		i = 0;
		while ((i < varbase.myvarbase.numBotTot))
		{
			varbase.myvarbase.Bottonastri[i].SetActive(false);
			i++;
		}
		varbase.myvarbase.varobjtutorial.SetActive(false);
		varbase.myvarbase.varobjconferma.SetActive(false);
		varbase.myvarbase.varobjfreccia1.SetActive(false);
	}

	
	/// <summary>
	/// Shows buttons 8 and 9, the exit screen's group.
	/// </summary>
	public static void attivabottoniExit()
	{
		int i;
		i = 8;
		while ((i < 10))
		{
			varbase.myvarbase.Bottonastri[i].SetActive(true);
			i++;
		}
	}

	
	/// <summary>
	/// Shows buttons 0 to 3, the menu group.
	/// </summary>
	public static void attivabottoniMenu()
	{
		varbase.myvarbase.Bottonastri[0].SetActive(true);
		varbase.myvarbase.Bottonastri[1].SetActive(true);
		varbase.myvarbase.Bottonastri[2].SetActive(true);
		varbase.myvarbase.Bottonastri[3].SetActive(true);
	}

	
	/// <summary>
	/// Shows buttons 4 to 7, the play group, and the score display.
	/// </summary>
	public static void attivabottoniPlay()
	{
		varbase.myvarbase.Bottonastri[4].SetActive(true);
		varbase.myvarbase.Bottonastri[5].SetActive(true);
		varbase.myvarbase.Bottonastri[6].SetActive(true);
		varbase.myvarbase.Bottonastri[7].SetActive(true);
		varbase.myvarbase.varobjpunteggio.SetActive(true);
	}

	
	/// <summary>
	/// Sets fasegioco to 0, removes every named screen layer from the main camera's culling mask
	/// and deactivates every screen root, so only layers outside this list stay visible.
	/// </summary>
	public static void startbackground()
	{
		varbase.fasegioco = 0;
		// Each line clears one layer bit: NameToLayer gives the layer index, 1 << index builds its
		// mask, and AND with the complement removes it. Example: layer 9 clears bit 512.
		Camera.main.cullingMask = (Camera.main.cullingMask & ~(1 << LayerMask.NameToLayer("Exit")));
		Camera.main.cullingMask = (Camera.main.cullingMask & ~(1 << LayerMask.NameToLayer("Help")));
		Camera.main.cullingMask = (Camera.main.cullingMask & ~(1 << LayerMask.NameToLayer("Records")));
		Camera.main.cullingMask = (Camera.main.cullingMask & ~(1 << LayerMask.NameToLayer("Puzzle")));
		Camera.main.cullingMask = (Camera.main.cullingMask & ~(1 << LayerMask.NameToLayer("Play")));
		Camera.main.cullingMask = (Camera.main.cullingMask & ~(1 << LayerMask.NameToLayer("helpme")));
		Camera.main.cullingMask = (Camera.main.cullingMask & ~(1 << LayerMask.NameToLayer("Menu")));
		varbase.varobjhelpme.SetActive(false);
		varbase.varobjplayboard.SetActive(false);
		varbase.varobjrecords.SetActive(false);
		varbase.varobjpuzzle.SetActive(false);
		varbase.varobjhelp.SetActive(false);
		varbase.varobjmenu.SetActive(false);
		varbase.disattivabottoni();
	}

	
	/// <summary>
	/// Same clearing as startbackground, but this one adds the Menu layer back and activates the
	/// menu root and its buttons. It also logs a Menu screen view.
	/// </summary>
	public static void startmenu()
	{
		varbase.fasegioco = 0;
		if (((!varbase.myvarbase.intestanalytics && varbase.connesso) && varbase.myvarbase.googleAnalytics))
		{
			varbase.myvarbase.googleAnalytics.LogScreen("Menu");
		}
		Camera.main.cullingMask = (Camera.main.cullingMask & ~(1 << LayerMask.NameToLayer("Exit")));
		Camera.main.cullingMask = (Camera.main.cullingMask & ~(1 << LayerMask.NameToLayer("Help")));
		Camera.main.cullingMask = (Camera.main.cullingMask & ~(1 << LayerMask.NameToLayer("Records")));
		Camera.main.cullingMask = (Camera.main.cullingMask & ~(1 << LayerMask.NameToLayer("Puzzle")));
		Camera.main.cullingMask = (Camera.main.cullingMask & ~(1 << LayerMask.NameToLayer("Play")));
		Camera.main.cullingMask = (Camera.main.cullingMask & ~(1 << LayerMask.NameToLayer("helpme")));
		// OR with the layer bit makes Menu visible; it runs after the clears, so the other layers
		// stay hidden.
		Camera.main.cullingMask = (Camera.main.cullingMask | (1 << LayerMask.NameToLayer("Menu")));
		varbase.varobjhelpme.SetActive(false);
		varbase.varobjplayboard.SetActive(false);
		varbase.varobjrecords.SetActive(false);
		varbase.varobjpuzzle.SetActive(false);
		varbase.varobjhelp.SetActive(false);
		varbase.varobjmenu.SetActive(true);
		varbase.disattivabottoni();
		varbase.attivabottoniMenu();
	}

	
	/// <summary>
	/// Opens play at livello. Until the tutorial has been solved (fattoquadro0 is 0), it goes to
	/// startPlay0 instead, which overrides fasegioco with 2.
	/// </summary>
	public static void startPlay()
	{
		varbase.fasegioco = 1;
		varbase.myvarbase.audio.Stop();
		if (varbase.fattoquadro0 == 0)
		{
			varbase.startPlay0();
		}
		else
		{
			// Adds the Play layer without clearing the others. Leaving to the menu clears them
			// again.
			Camera.main.cullingMask = (Camera.main.cullingMask | (1 << LayerMask.NameToLayer("Play")));
			varbase.varobjhelpme.SetActive(false);
			varbase.varobjplayboard.SetActive(true);
			varbase.varobjplay4but.SetActive(true);
			varbase.varobjplaynextbut.SetActive(false);
			varbase.varobjbravoimg.SetActive(false);
			varbase.varobjgreatimg.SetActive(false);
			varbase.varobjmenu.SetActive(false);
			varbase.varobjrecords.SetActive(false);
			varbase.varobjpuzzle.SetActive(false);
			varbase.varobjhelp.SetActive(false);
			varbase.statohelpme = 0;
			varbase.disattivabottoni();
			varbase.attivabottoniPlay();
			varbase.myvarbase.varobjtutorial.SetActive(false);
			GameObject basequadro = GameObject.Find("basequadro");
			varbase.myquadro = ((quadro)basequadro.GetComponent(typeof(quadro)));
			// SetUpQuadro builds the board for the current level before any help check reads it.
			varbase.myquadro.SetUpQuadro(varbase.livello);
			// A level with help moves granted restarts straight into help mode, with the arrow on
			// the first solution step.
			if (varbase.QHelpizzati[varbase.livello] > 0)
			{
				varbase.statohelpme = 2;
				varbase.Restartgame();
			}
		}
	}

	
	/// <summary>
	/// Like startPlay, but it always sets inrestart before building the board and then restarts in
	/// help mode. fasegioco is set only at the end.
	/// </summary>
	public static void startPlaydaADV()
	{
		Camera.main.cullingMask = (Camera.main.cullingMask | (1 << LayerMask.NameToLayer("Play")));
		varbase.varobjhelpme.SetActive(false);
		varbase.varobjplayboard.SetActive(true);
		varbase.varobjplay4but.SetActive(true);
		varbase.varobjplaynextbut.SetActive(false);
		varbase.varobjbravoimg.SetActive(false);
		varbase.varobjgreatimg.SetActive(false);
		varbase.varobjmenu.SetActive(false);
		varbase.varobjrecords.SetActive(false);
		varbase.varobjpuzzle.SetActive(false);
		varbase.varobjhelp.SetActive(false);
		varbase.disattivabottoni();
		varbase.attivabottoniPlay();
		varbase.myvarbase.varobjtutorial.SetActive(false);
		GameObject basequadro = GameObject.Find("basequadro");
		varbase.myquadro = ((quadro)basequadro.GetComponent(typeof(quadro)));
		varbase.myquadro.inrestart = 1;
		varbase.myquadro.SetUpQuadro(varbase.livello);
		varbase.fasegioco = 1;
		varbase.statohelpme = 2;
		varbase.Restartgame();
	}

	
	/// <summary>
	/// Advances the level, saves it and opens play there. impostarisolto had already saved the
	/// level one ahead, so this save repeats that value.
	/// </summary>
	public static void startNextlevel()
	{
		varbase.livello++;
		varbase.salvatutto();
		varbase.startPlay();
	}

	
	/// <summary>
	/// Tutorial start: sets fasegioco to 2, hides the score, shows the tutorial object and forces
	/// livello to 0. It then grants 50 help moves on level 0, so the arrow can guide the whole
	/// stored solution.
	/// </summary>
	public static void startPlay0()
	{
		varbase.fasegioco = 2;
		Camera.main.cullingMask = (Camera.main.cullingMask | (1 << LayerMask.NameToLayer("Play")));
		varbase.varobjhelpme.SetActive(false);
		varbase.varobjplayboard.SetActive(true);
		varbase.varobjplay4but.SetActive(true);
		varbase.varobjplaynextbut.SetActive(false);
		varbase.varobjbravoimg.SetActive(false);
		varbase.varobjgreatimg.SetActive(false);
		varbase.varobjmenu.SetActive(false);
		varbase.varobjrecords.SetActive(false);
		varbase.varobjpuzzle.SetActive(false);
		varbase.varobjhelp.SetActive(false);
		varbase.disattivabottoni();
		varbase.myvarbase.varobjpunteggio.SetActive(false);
		varbase.myvarbase.varobjtutorial.SetActive(true);
		GameObject basequadro = GameObject.Find("basequadro");
		varbase.myquadro = ((quadro)basequadro.GetComponent(typeof(quadro)));
		varbase.livello = 0;
		varbase.myquadro.SetUpQuadro(varbase.livello);
		varbase.QHelpizzati[varbase.livello] = 50;
		varbase.RestartHelpizzato();
	}

	
	/// <summary>
	/// Shows the help screen with fasegioco 4 and no button group.
	/// </summary>
	public static void startHelp()
	{
		varbase.fasegioco = 4;
		Camera.main.cullingMask = (Camera.main.cullingMask | (1 << LayerMask.NameToLayer("Help")));
		varbase.varobjhelpme.SetActive(false);
		varbase.varobjplayboard.SetActive(false);
		varbase.varobjmenu.SetActive(false);
		varbase.varobjrecords.SetActive(false);
		varbase.varobjpuzzle.SetActive(false);
		varbase.varobjhelp.SetActive(true);
		varbase.disattivabottoni();
	}

	
	/// <summary>
	/// Logs event code 8, shows the records screen and asks its setrecords component to refresh
	/// both the list and the rank from the web.
	/// </summary>
	public static void startRecords()
	{
		varbase.fasegioco = 3;
		varbase.myvarbase.mandaanalisi(8, 0);
		Camera.main.cullingMask = (Camera.main.cullingMask | (1 << LayerMask.NameToLayer("Records")));
		varbase.varobjhelpme.SetActive(false);
		varbase.varobjplayboard.SetActive(false);
		varbase.varobjmenu.SetActive(false);
		varbase.varobjrecords.SetActive(true);
		varbase.varobjpuzzle.SetActive(false);
		varbase.varobjhelp.SetActive(false);
		varbase.disattivabottoni();
		GameObject barrarecords = GameObject.Find("barra_records");
		setrecords records = ((setrecords)barrarecords.GetComponent(typeof(setrecords)));
		records.aggiornaweb();
		records.aggiornaRankweb();
	}

	
	/// <summary>
	/// Logs event code 7, shows the puzzle screen and sets primodis on its bar component.
	/// </summary>
	public static void startPuzzles()
	{
		varbase.myvarbase.mandaanalisi(7, 0);
		varbase.fasegioco = 5;
		Camera.main.cullingMask = (Camera.main.cullingMask | (1 << LayerMask.NameToLayer("Puzzle")));
		varbase.varobjhelpme.SetActive(false);
		varbase.varobjplayboard.SetActive(false);
		varbase.varobjmenu.SetActive(false);
		varbase.varobjrecords.SetActive(false);
		varbase.varobjpuzzle.SetActive(true);
		varbase.varobjhelp.SetActive(false);
		varbase.disattivabottoni();
		GameObject barrapuzzle = GameObject.Find("barra_puzzle");
		setbarrapuzzle barra = ((setbarrapuzzle)barrapuzzle.GetComponent(typeof(setbarrapuzzle)));
		barra.primodis = true;
	}

	
	/// <summary>
	/// Shows the help-me page (fasegioco 6) with its back button, which Update requires before
	/// Escape returns to play, and asks helpmescr to start the page.
	/// </summary>
	public static void starthelpmepage()
	{
		varbase.fasegioco = 6;
		if (((!varbase.myvarbase.intestanalytics && varbase.connesso) && varbase.myvarbase.googleAnalytics))
		{
			varbase.myvarbase.googleAnalytics.LogScreen("HelpMe page");
		}
		Camera.main.cullingMask = (Camera.main.cullingMask | (1 << LayerMask.NameToLayer("helpme")));
		varbase.varobjhelpme.SetActive(true);
		varbase.varobjplayboard.SetActive(false);
		varbase.varobjmenu.SetActive(false);
		varbase.varobjrecords.SetActive(false);
		varbase.varobjpuzzle.SetActive(false);
		varbase.varobjhelp.SetActive(false);
		varbase.myvarbase.botbackhelpme.SetActive(true);
		varbase.disattivabottoni();
		varbase.myvarbase.lohelpmescr.iniziapagina();
	}

	
	/// <summary>
	/// Logs event code 6, loads the stored solution for the level and restarts in help mode.
	/// Restartgame reloads the solution itself when QHelpizzati for the level is non-zero.
	/// </summary>
	public static void RestartHelpizzato()
	{
		varbase.myvarbase.mandaanalisi(6, 0);
		varbase.statohelpme = 2;
		soluzioni.impostasoluzione(varbase.livello);
		varbase.Restartgame();
	}

	
	/// <summary>
	/// Shows the exit screen (fasegioco 10) and its two buttons.
	/// </summary>
	public static void startExit()
	{
		varbase.fasegioco = 10;
		Camera.main.cullingMask = (Camera.main.cullingMask | (1 << LayerMask.NameToLayer("Exit")));
		varbase.varobjhelpme.SetActive(false);
		varbase.varobjplayboard.SetActive(false);
		varbase.varobjmenu.SetActive(false);
		varbase.varobjrecords.SetActive(false);
		varbase.varobjpuzzle.SetActive(false);
		varbase.varobjhelp.SetActive(false);
		varbase.disattivabottoni();
		varbase.attivabottoniExit();
	}

	
	/// <summary>
	/// Fixed per-level table for indexes 0 to 70; any other index returns 0. numhelpmetogive
	/// divides the result by 5. Example: GiveMosse(40) returns 44.
	/// </summary>
	public static int GiveMosse(int numpan)
	{
		int mosse = 0;
		if (numpan == 0)
		{
			mosse = 6;
		}
		else if (numpan == 1)
		{
			mosse = 6;
		}
		else if (numpan == 2)
		{
			mosse = 7;
		}
		else if (numpan == 3)
		{
			mosse = 8;
		}
		else if (numpan == 4)
		{
			mosse = 9;
		}
		else if (numpan == 5)
		{
			mosse = 9;
		}
		else if (numpan == 6)
		{
			mosse = 9;
		}
		else if (numpan == 7)
		{
			mosse = 10;
		}
		else if (numpan == 8)
		{
			mosse = 11;
		}
		else if (numpan == 9)
		{
			mosse = 12;
		}
		else if (numpan == 10)
		{
			mosse = 14;
		}
		else if (numpan == 11)
		{
			mosse = 14;
		}
		else if (numpan == 12)
		{
			mosse = 14;
		}
		else if (numpan == 13)
		{
			mosse = 14;
		}
		else if (numpan == 14)
		{
			mosse = 15;
		}
		else if (numpan == 15)
		{
			mosse = 15;
		}
		else if (numpan == 16)
		{
			mosse = 16;
		}
		else if (numpan == 17)
		{
			mosse = 17;
		}
		else if (numpan == 18)
		{
			mosse = 18;
		}
		else if (numpan == 19)
		{
			mosse = 20;
		}
		else if (numpan == 20)
		{
			mosse = 23;
		}
		else if (numpan == 21)
		{
			mosse = 26;
		}
		else if (numpan == 22)
		{
			mosse = 22;
		}
		else if (numpan == 23)
		{
			mosse = 28;
		}
		else if (numpan == 24)
		{
			mosse = 29;
		}
		else if (numpan == 25)
		{
			mosse = 28;
		}
		else if (numpan == 26)
		{
			mosse = 32;
		}
		else if (numpan == 27)
		{
			mosse = 30;
		}
		else if (numpan == 28)
		{
			mosse = 36;
		}
		else if (numpan == 29)
		{
			mosse = 27;
		}
		else if (numpan == 30)
		{
			mosse = 37;
		}
		else if (numpan == 31)
		{
			mosse = 33;
		}
		else if (numpan == 32)
		{
			mosse = 39;
		}
		else if (numpan == 33)
		{
			mosse = 39;
		}
		else if (numpan == 34)
		{
			mosse = 38;
		}
		else if (numpan == 35)
		{
			mosse = 41;
		}
		else if (numpan == 36)
		{
			mosse = 27;
		}
		else if (numpan == 37)
		{
			mosse = 42;
		}
		else if (numpan == 38)
		{
			mosse = 39;
		}
		else if (numpan == 39)
		{
			mosse = 44;
		}
		else if (numpan == 40)
		{
			mosse = 44;
		}
		else if (numpan == 41)
		{
			mosse = 45;
		}
		else if (numpan == 42)
		{
			mosse = 49;
		}
		else if (numpan == 43)
		{
			mosse = 49;
		}
		else if (numpan == 44)
		{
			mosse = 50;
		}
		else if (numpan == 45)
		{
			mosse = 51;
		}
		else if (numpan == 46)
		{
			mosse = 45;
		}
		else if (numpan == 47)
		{
			mosse = 51;
		}
		else if (numpan == 48)
		{
			mosse = 52;
		}
		else if (numpan == 49)
		{
			mosse = 26;
		}
		else if (numpan == 50)
		{
			mosse = 55;
		}
		else if (numpan == 51)
		{
			mosse = 56;
		}
		else if (numpan == 52)
		{
			mosse = 56;
		}
		else if (numpan == 53)
		{
			mosse = 59;
		}
		else if (numpan == 54)
		{
			mosse = 59;
		}
		else if (numpan == 55)
		{
			mosse = 59;
		}
		else if (numpan == 56)
		{
			mosse = 62;
		}
		else if (numpan == 57)
		{
			mosse = 60;
		}
		else if (numpan == 58)
		{
			mosse = 47;
		}
		else if (numpan == 59)
		{
			mosse = 47;
		}
		else if (numpan == 60)
		{
			mosse = 68;
		}
		else if (numpan == 61)
		{
			mosse = 46;
		}
		else if (numpan == 62)
		{
			mosse = 72;
		}
		else if (numpan == 63)
		{
			mosse = 80;
		}
		else if (numpan == 64)
		{
			mosse = 80;
		}
		else if (numpan == 65)
		{
			mosse = 89;
		}
		else if (numpan == 66)
		{
			mosse = 94;
		}
		else if (numpan == 67)
		{
			mosse = 94;
		}
		else if (numpan == 68)
		{
			mosse = 97;
		}
		else if (numpan == 69)
		{
			mosse = 114;
		}
		else if (numpan == 70)
		{
			mosse = 119;
		}
		else
		{
			mosse = 0;
		}
		return mosse;
	}

	
	/// <summary>
	/// Reports whether the cells a piece needs on its left are all empty markers. From these tests,
	/// tipo 1 is one cell, 2 is two wide, 5 is three wide, 3 is two tall and 4 is a 2x2 square.
	/// tipo 7 covers (x,y),(x+1,y),(x,y+1); 8 covers (x,y),(x,y+1),(x+1,y+1); 9 covers
	/// (x,y),(x+1,y),(x+1,y+1); 6 covers (x,y),(x+1,y),(x+1,y-1). Here posy + 1 is the side the Up
	/// methods move toward.
	/// </summary>
	public static bool LiberaSx(int indselezionata)
	{
		bool libera = false;
		pedina vuota = null;
		int contate = 0;
		int i;
		pedina sel = ((pedina)varbase.myvarbase.pedine[indselezionata].GetComponent(typeof(pedina)));
		if (sel == null)
		{
			UnityEngine.MonoBehaviour.print("Test nullo");
		}
		int tipo = sel.tipo;
		// Single-row pieces need one free cell, just left of the anchor.
		if (tipo == 1 || tipo == 2 || tipo == 5)
		{
			i = 0;
			while ((i != varbase.numvuote))
			{
				vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((sel.posy == vuota.posy) && (vuota.posx == (sel.posx - 1)))
				{
					libera = true;
				}
				i++;
			}
		}
		else if (tipo == 3 || tipo == 4 || tipo == 7 || tipo == 8)
		{
			// Pieces whose left column spans rows y and y+1 need both (x-1,y) and (x-1,y+1). One
			// marker can match at most one of the two tests, so contate reaches 2 only when two
			// distinct markers fill both cells.
			contate = 0;
			i = 0;
			while ((i != varbase.numvuote))
			{
				vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((sel.posy == vuota.posy) && (vuota.posx == (sel.posx - 1)))
				{
					contate++;
				}
				if ((vuota.posy == (sel.posy + 1)) && (vuota.posx == (sel.posx - 1)))
				{
					contate++;
				}
				if (contate == 2)
				{
					libera = true;
				}
				i++;
			}
		}
		else if (tipo == 6)
		{
			// tipo 6 needs (x-1,y) and (x,y-1), the cell to the left of its lower right cell.
			contate = 0;
			i = 0;
			while ((i != varbase.numvuote))
			{
				vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((sel.posy == vuota.posy) && (vuota.posx == (sel.posx - 1)))
				{
					contate++;
				}
				if ((vuota.posy == (sel.posy - 1)) && (vuota.posx == sel.posx))
				{
					contate++;
				}
				if (contate == 2)
				{
					libera = true;
				}
				i++;
			}
		}
		else if (tipo == 9)
		{
			// tipo 9 needs (x-1,y) and (x,y+1), the cell to the left of its upper right cell.
			contate = 0;
			i = 0;
			while ((i != varbase.numvuote))
			{
				vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((sel.posy == vuota.posy) && (vuota.posx == (sel.posx - 1)))
				{
					contate++;
				}
				if ((vuota.posy == (sel.posy + 1)) && (vuota.posx == sel.posx))
				{
					contate++;
				}
				if (contate == 2)
				{
					libera = true;
				}
				i++;
			}
		}
		return libera;
	}

	
	/// <summary>
	/// Two-cell slide left, for single-row pieces only: (x-1,y) and (x-2,y) must both be empty
	/// markers. Any other tipo returns false.
	/// </summary>
	public static bool LiberaSxSx(int indselezionata)
	{
		bool libera = false;
		pedina sel = ((pedina)varbase.myvarbase.pedine[indselezionata].GetComponent(typeof(pedina)));
		int tipo = sel.tipo;
		if (tipo == 1 || tipo == 2 || tipo == 5)
		{
			int contate = 0;
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((sel.posy == vuota.posy) && (vuota.posx == (sel.posx - 1)))
				{
					contate++;
				}
				if ((sel.posy == vuota.posy) && (vuota.posx == (sel.posx - 2)))
				{
					contate++;
				}
				if (contate == 2)
				{
					libera = true;
				}
				i++;
			}
		}
		return libera;
	}

	
	/// <summary>
	/// Three-cell slide left for single-row pieces: (x-1,y), (x-2,y) and (x-3,y) must all be empty
	/// markers. Any other tipo returns false.
	/// </summary>
	public static bool LiberaSxSxSx(int indselezionata)
	{
		bool libera = false;
		pedina sel = ((pedina)varbase.myvarbase.pedine[indselezionata].GetComponent(typeof(pedina)));
		int tipo = sel.tipo;
		if (tipo == 1 || tipo == 2 || tipo == 5)
		{
			int contate = 0;
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((sel.posy == vuota.posy) && (vuota.posx == (sel.posx - 1)))
				{
					contate++;
				}
				if ((sel.posy == vuota.posy) && (vuota.posx == (sel.posx - 2)))
				{
					contate++;
				}
				if ((sel.posy == vuota.posy) && (vuota.posx == (sel.posx - 3)))
				{
					contate++;
				}
				if (contate == 3)
				{
					libera = true;
				}
				i++;
			}
		}
		return libera;
	}

	
	/// <summary>
	/// Same test toward posx + 1. The first free column is the anchor plus the width of the row
	/// being tested. Example: tipo 5 at x = 2 needs (5,y).
	/// </summary>
	public static bool LiberaDx(int indselezionata)
	{
		bool libera = false;
		pedina sel = ((pedina)varbase.myvarbase.pedine[indselezionata].GetComponent(typeof(pedina)));
		int tipo = sel.tipo;
		if (tipo == 1)
		{
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((sel.posy == vuota.posy) && (vuota.posx == (sel.posx + 1)))
				{
					libera = true;
				}
				i++;
			}
		}
		else if (tipo == 3)
		{
			// tipo 3 is one column wide, so it needs (x+1,y) and (x+1,y+1).
			int contate = 0;
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((sel.posy == vuota.posy) && (vuota.posx == (sel.posx + 1)))
				{
					contate++;
				}
				if ((vuota.posy == (sel.posy + 1)) && (vuota.posx == (sel.posx + 1)))
				{
					contate++;
				}
				if (contate == 2)
				{
					libera = true;
				}
				i++;
			}
		}
		else if (tipo == 4 || tipo == 9)
		{
			// tipo 4 and 9 are two wide on both rows, so they need (x+2,y) and (x+2,y+1).
			int contate = 0;
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((sel.posy == vuota.posy) && (vuota.posx == (sel.posx + 2)))
				{
					contate++;
				}
				if ((vuota.posy == (sel.posy + 1)) && (vuota.posx == (sel.posx + 2)))
				{
					contate++;
				}
				if (contate == 2)
				{
					libera = true;
				}
				i++;
			}
		}
		else if (tipo == 6)
		{
			// tipo 6 needs (x+2,y) and (x+2,y-1), the cells beside both parts of its right column.
			int contate = 0;
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((sel.posy == vuota.posy) && (vuota.posx == (sel.posx + 2)))
				{
					contate++;
				}
				if ((vuota.posy == (sel.posy - 1)) && (vuota.posx == (sel.posx + 2)))
				{
					contate++;
				}
				if (contate == 2)
				{
					libera = true;
				}
				i++;
			}
		}
		else if (tipo == 2)
		{
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((sel.posy == vuota.posy) && (vuota.posx == (sel.posx + 2)))
				{
					libera = true;
				}
				i++;
			}
		}
		else if (tipo == 5)
		{
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((sel.posy == vuota.posy) && (vuota.posx == (sel.posx + 3)))
				{
					libera = true;
				}
				i++;
			}
		}
		else if (tipo == 7)
		{
			// The upper row of tipo 7 is one cell wide, so it needs (x+2,y) and (x+1,y+1).
			int contate = 0;
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((sel.posy == vuota.posy) && (vuota.posx == (sel.posx + 2)))
				{
					contate++;
				}
				if ((vuota.posy == (sel.posy + 1)) && (vuota.posx == (sel.posx + 1)))
				{
					contate++;
				}
				if (contate == 2)
				{
					libera = true;
				}
				i++;
			}
		}
		else if (tipo == 8)
		{
			// The lower row of tipo 8 is one cell wide, so it needs (x+1,y) and (x+2,y+1).
			int contate = 0;
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((sel.posy == vuota.posy) && (vuota.posx == (sel.posx + 1)))
				{
					contate++;
				}
				if ((vuota.posy == (sel.posy + 1)) && (vuota.posx == (sel.posx + 2)))
				{
					contate++;
				}
				if (contate == 2)
				{
					libera = true;
				}
				i++;
			}
		}
		return libera;
	}

	
	/// <summary>
	/// Two-cell slide right for single-row pieces, starting just past the piece's width. Example:
	/// tipo 2 at x = 3 needs (5,y) and (6,y). Here contate is tested after the loop, which gives
	/// the same result as testing inside it.
	/// </summary>
	public static bool LiberaDxDx(int indselezionata)
	{
		bool libera = false;
		pedina sel = ((pedina)varbase.myvarbase.pedine[indselezionata].GetComponent(typeof(pedina)));
		int tipo = sel.tipo;
		if (tipo == 1)
		{
			int contate = 0;
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((sel.posy == vuota.posy) && (vuota.posx == (sel.posx + 1)))
				{
					contate++;
				}
				if ((sel.posy == vuota.posy) && (vuota.posx == (sel.posx + 2)))
				{
					contate++;
				}
				i++;
			}
			if (contate == 2)
			{
				libera = true;
			}
		}
		else if (tipo == 2)
		{
			int contate = 0;
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((sel.posy == vuota.posy) && (vuota.posx == (sel.posx + 2)))
				{
					contate++;
				}
				if ((sel.posy == vuota.posy) && (vuota.posx == (sel.posx + 3)))
				{
					contate++;
				}
				i++;
			}
			if (contate == 2)
			{
				libera = true;
			}
		}
		else if (tipo == 5)
		{
			int contate = 0;
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((sel.posy == vuota.posy) && (vuota.posx == (sel.posx + 3)))
				{
					contate++;
				}
				if ((sel.posy == vuota.posy) && (vuota.posx == (sel.posx + 4)))
				{
					contate++;
				}
				i++;
			}
			if (contate == 2)
			{
				libera = true;
			}
		}
		return libera;
	}

	
	/// <summary>
	/// Three-cell slide right for single-row pieces. Example: tipo 5 at x = 1 needs (4,y), (5,y)
	/// and (6,y).
	/// </summary>
	public static bool LiberaDxDxDx(int indselezionata)
	{
		bool libera = false;
		pedina sel = ((pedina)varbase.myvarbase.pedine[indselezionata].GetComponent(typeof(pedina)));
		int tipo = sel.tipo;
		if (tipo == 1)
		{
			int contate = 0;
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((sel.posy == vuota.posy) && (vuota.posx == (sel.posx + 1)))
				{
					contate++;
				}
				if ((sel.posy == vuota.posy) && (vuota.posx == (sel.posx + 2)))
				{
					contate++;
				}
				if ((sel.posy == vuota.posy) && (vuota.posx == (sel.posx + 3)))
				{
					contate++;
				}
				i++;
			}
			if (contate == 3)
			{
				libera = true;
			}
		}
		else if (tipo == 2)
		{
			int contate = 0;
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((sel.posy == vuota.posy) && (vuota.posx == (sel.posx + 2)))
				{
					contate++;
				}
				if ((sel.posy == vuota.posy) && (vuota.posx == (sel.posx + 3)))
				{
					contate++;
				}
				if ((sel.posy == vuota.posy) && (vuota.posx == (sel.posx + 4)))
				{
					contate++;
				}
				i++;
			}
			if (contate == 3)
			{
				libera = true;
			}
		}
		else if (tipo == 5)
		{
			int contate = 0;
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((sel.posy == vuota.posy) && (vuota.posx == (sel.posx + 3)))
				{
					contate++;
				}
				if ((sel.posy == vuota.posy) && (vuota.posx == (sel.posx + 4)))
				{
					contate++;
				}
				if ((sel.posy == vuota.posy) && (vuota.posx == (sel.posx + 5)))
				{
					contate++;
				}
				i++;
			}
			if (contate == 3)
			{
				libera = true;
			}
		}
		return libera;
	}

	
	/// <summary>
	/// Tests the cells directly below each bottom cell of the piece, one row under its lowest part.
	/// </summary>
	public static bool LiberaDown(int indselezionata)
	{
		bool libera = false;
		pedina sel = ((pedina)varbase.myvarbase.pedine[indselezionata].GetComponent(typeof(pedina)));
		int tipo = sel.tipo;
		// tipo 1 and tipo 3 are one column wide, so they need only (x, y-1).
		if (tipo == 1 || tipo == 3)
		{
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posx == sel.posx) && (vuota.posy == (sel.posy - 1)))
				{
					libera = true;
				}
				i++;
			}
		}
		else if (tipo == 2)
		{
			int contate = 0;
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posx == sel.posx) && (vuota.posy == (sel.posy - 1)))
				{
					contate++;
				}
				if ((vuota.posx == (sel.posx + 1)) && (vuota.posy == (sel.posy - 1)))
				{
					contate++;
				}
				if (contate == 2)
				{
					libera = true;
				}
				i++;
			}
		}
		else if (tipo == 4 || tipo == 7 || tipo == 9)
		{
			int contate = 0;
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posx == sel.posx) && (vuota.posy == (sel.posy - 1)))
				{
					contate++;
				}
				if ((vuota.posx == (sel.posx + 1)) && (vuota.posy == (sel.posy - 1)))
				{
					contate++;
				}
				if (contate == 2)
				{
					libera = true;
				}
				i++;
			}
		}
		else if (tipo == 5)
		{
			int contate = 0;
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posx == sel.posx) && (vuota.posy == (sel.posy - 1)))
				{
					contate++;
				}
				if ((vuota.posx == (sel.posx + 1)) && (vuota.posy == (sel.posy - 1)))
				{
					contate++;
				}
				if ((vuota.posx == (sel.posx + 2)) && (vuota.posy == (sel.posy - 1)))
				{
					contate++;
				}
				if (contate == 3)
				{
					libera = true;
				}
				i++;
			}
		}
		else if (tipo == 6)
		{
			// The right column of tipo 6 already reaches y-1, so it needs (x,y-1) and (x+1,y-2).
			int contate = 0;
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posx == sel.posx) && (vuota.posy == (sel.posy - 1)))
				{
					contate++;
				}
				if ((vuota.posx == (sel.posx + 1)) && (vuota.posy == (sel.posy - 2)))
				{
					contate++;
				}
				if (contate == 2)
				{
					libera = true;
				}
				i++;
			}
		}
		else if (tipo == 8)
		{
			// The lower row of tipo 8 is one cell wide, so it needs (x,y-1) and (x+1,y), the cell
			// under its upper right part.
			int contate = 0;
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posx == sel.posx) && (vuota.posy == (sel.posy - 1)))
				{
					contate++;
				}
				if ((vuota.posx == (sel.posx + 1)) && (vuota.posy == sel.posy))
				{
					contate++;
				}
				if (contate == 2)
				{
					libera = true;
				}
				i++;
			}
		}
		return libera;
	}

	
	/// <summary>
	/// Two-cell slide down for one-column pieces (tipo 1 and 3): (x,y-1) and (x,y-2) must both be
	/// empty.
	/// </summary>
	public static bool LiberaDwDw(int indselezionata)
	{
		bool libera = false;
		pedina sel = ((pedina)varbase.myvarbase.pedine[indselezionata].GetComponent(typeof(pedina)));
		int tipo = sel.tipo;
		if (tipo == 1 || tipo == 3)
		{
			int contate = 0;
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posx == sel.posx) && (vuota.posy == (sel.posy - 1)))
				{
					contate++;
				}
				if ((vuota.posx == sel.posx) && (vuota.posy == (sel.posy - 2)))
				{
					contate++;
				}
				if (contate == 2)
				{
					libera = true;
				}
				i++;
			}
		}
		return libera;
	}

	
	/// <summary>
	/// Three-cell slide down for one-column pieces: (x,y-1), (x,y-2) and (x,y-3) must all be empty.
	/// </summary>
	public static bool LiberaDwDwDw(int indselezionata)
	{
		bool libera = false;
		pedina sel = ((pedina)varbase.myvarbase.pedine[indselezionata].GetComponent(typeof(pedina)));
		int tipo = sel.tipo;
		if (tipo == 1 || tipo == 3)
		{
			int contate = 0;
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posx == sel.posx) && (vuota.posy == (sel.posy - 1)))
				{
					contate++;
				}
				if ((vuota.posx == sel.posx) && (vuota.posy == (sel.posy - 2)))
				{
					contate++;
				}
				if ((vuota.posx == sel.posx) && (vuota.posy == (sel.posy - 3)))
				{
					contate++;
				}
				if (contate == 3)
				{
					libera = true;
				}
				i++;
			}
		}
		return libera;
	}

	
	/// <summary>
	/// Tests the cell above the top of each column of the piece. Example: tipo 3 at row y is two
	/// tall, so it needs (x,y+2).
	/// </summary>
	public static bool LiberaUp(int indselezionata)
	{
		bool libera = false;
		pedina sel = ((pedina)varbase.myvarbase.pedine[indselezionata].GetComponent(typeof(pedina)));
		int tipo = sel.tipo;
		if (tipo == 1)
		{
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posx == sel.posx) && (vuota.posy == (sel.posy + 1)))
				{
					libera = true;
				}
				i++;
			}
		}
		else if (tipo == 2)
		{
			int contate = 0;
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posx == sel.posx) && (vuota.posy == (sel.posy + 1)))
				{
					contate++;
				}
				if ((vuota.posx == (sel.posx + 1)) && (vuota.posy == (sel.posy + 1)))
				{
					contate++;
				}
				if (contate == 2)
				{
					libera = true;
				}
				i++;
			}
		}
		else if (tipo == 3)
		{
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posx == sel.posx) && (vuota.posy == (sel.posy + 2)))
				{
					libera = true;
				}
				i++;
			}
		}
		else if (tipo == 4 || tipo == 8)
		{
			int contate = 0;
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posx == sel.posx) && (vuota.posy == (sel.posy + 2)))
				{
					contate++;
				}
				if ((vuota.posx == (sel.posx + 1)) && (vuota.posy == (sel.posy + 2)))
				{
					contate++;
				}
				if (contate == 2)
				{
					libera = true;
				}
				i++;
			}
		}
		else if (tipo == 5)
		{
			int contate = 0;
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posx == sel.posx) && (vuota.posy == (sel.posy + 1)))
				{
					contate++;
				}
				if ((vuota.posx == (sel.posx + 1)) && (vuota.posy == (sel.posy + 1)))
				{
					contate++;
				}
				if ((vuota.posx == (sel.posx + 2)) && (vuota.posy == (sel.posy + 1)))
				{
					contate++;
				}
				if (contate == 3)
				{
					libera = true;
				}
				i++;
			}
		}
		else if (tipo == 6)
		{
			// The top row of tipo 6 is row y across both columns, so it needs (x,y+1) and
			// (x+1,y+1).
			int contate = 0;
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posx == sel.posx) && (vuota.posy == (sel.posy + 1)))
				{
					contate++;
				}
				if ((vuota.posx == (sel.posx + 1)) && (vuota.posy == (sel.posy + 1)))
				{
					contate++;
				}
				if (contate == 2)
				{
					libera = true;
				}
				i++;
			}
		}
		else if (tipo == 7)
		{
			// tipo 7 is taller in its left column, so it needs (x,y+2) and (x+1,y+1).
			int contate = 0;
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posx == sel.posx) && (vuota.posy == (sel.posy + 2)))
				{
					contate++;
				}
				if ((vuota.posx == (sel.posx + 1)) && (vuota.posy == (sel.posy + 1)))
				{
					contate++;
				}
				if (contate == 2)
				{
					libera = true;
				}
				i++;
			}
		}
		else if (tipo == 9)
		{
			// tipo 9 is taller in its right column, so it needs (x,y+1) and (x+1,y+2).
			int contate = 0;
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posx == sel.posx) && (vuota.posy == (sel.posy + 1)))
				{
					contate++;
				}
				if ((vuota.posx == (sel.posx + 1)) && (vuota.posy == (sel.posy + 2)))
				{
					contate++;
				}
				if (contate == 2)
				{
					libera = true;
				}
				i++;
			}
		}
		return libera;
	}

	
	/// <summary>
	/// Two-cell slide up for tipo 1, which starts at y+1, and for tipo 3, which starts at y+2
	/// because it is two tall.
	/// </summary>
	public static bool LiberaUpUp(int indselezionata)
	{
		bool libera = false;
		pedina sel = ((pedina)varbase.myvarbase.pedine[indselezionata].GetComponent(typeof(pedina)));
		int tipo = sel.tipo;
		if (tipo == 1)
		{
			int contate = 0;
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posx == sel.posx) && (vuota.posy == (sel.posy + 1)))
				{
					contate++;
				}
				if ((vuota.posx == sel.posx) && (vuota.posy == (sel.posy + 2)))
				{
					contate++;
				}
				if (contate == 2)
				{
					libera = true;
				}
				i++;
			}
		}
		else if (tipo == 3)
		{
			int contate = 0;
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posx == sel.posx) && (vuota.posy == (sel.posy + 2)))
				{
					contate++;
				}
				if ((vuota.posx == sel.posx) && (vuota.posy == (sel.posy + 3)))
				{
					contate++;
				}
				if (contate == 2)
				{
					libera = true;
				}
				i++;
			}
		}
		return libera;
	}

	
	/// <summary>
	/// Three-cell slide up. Example: tipo 3 at y = 0 needs (x,2), (x,3) and (x,4).
	/// </summary>
	public static bool LiberaUpUpUp(int indselezionata)
	{
		bool libera = false;
		pedina sel = ((pedina)varbase.myvarbase.pedine[indselezionata].GetComponent(typeof(pedina)));
		int tipo = sel.tipo;
		if (tipo == 1)
		{
			int contate = 0;
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posx == sel.posx) && (vuota.posy == (sel.posy + 1)))
				{
					contate++;
				}
				if ((vuota.posx == sel.posx) && (vuota.posy == (sel.posy + 2)))
				{
					contate++;
				}
				if ((vuota.posx == sel.posx) && (vuota.posy == (sel.posy + 3)))
				{
					contate++;
				}
				if (contate == 3)
				{
					libera = true;
				}
				i++;
			}
		}
		else if (tipo == 3)
		{
			int contate = 0;
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posx == sel.posx) && (vuota.posy == (sel.posy + 2)))
				{
					contate++;
				}
				if ((vuota.posx == sel.posx) && (vuota.posy == (sel.posy + 3)))
				{
					contate++;
				}
				if ((vuota.posx == sel.posx) && (vuota.posy == (sel.posy + 4)))
				{
					contate++;
				}
				if (contate == 3)
				{
					libera = true;
				}
				i++;
			}
		}
		return libera;
	}

	
	/// <summary>
	/// Moves a piece one column left. Each empty marker in a cell the piece enters moves to the
	/// cell the piece leaves in the same row, so the empty cells stay consistent. It does not check
	/// that the move is legal; callers test LiberaSx first. Example: tipo 2 at (3,1) with an empty
	/// marker at (2,1): the marker goes to (4,1) and the piece to (2,1).
	/// </summary>
	public static void SpostaPedSx(int indselezionata)
	{
		// Once the board is solved, further moves are ignored until Restartgame.
		if (varbase.risolto)
		{
			return;
		}
		pedina sel = ((pedina)varbase.myvarbase.pedine[indselezionata].GetComponent(typeof(pedina)));
		int tipo = sel.tipo;
		if (tipo == 1)
		{
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posx == (sel.posx - 1)) && (vuota.posy == sel.posy))
				{
					vuota.posx = (vuota.posx + 1);
					vuota.riposiziona();
				}
				i++;
			}
		}
		else if (tipo == 2)
		{
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posx == (sel.posx - 1)) && (vuota.posy == sel.posy))
				{
					vuota.posx = (vuota.posx + 2);
					vuota.riposiziona();
				}
				i++;
			}
		}
		else if (tipo == 3)
		{
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posx == (sel.posx - 1)) && (vuota.posy == sel.posy))
				{
					vuota.posx = (vuota.posx + 1);
					vuota.riposiziona();
				}
				if ((vuota.posx == (sel.posx - 1)) && (vuota.posy == (sel.posy + 1)))
				{
					vuota.posx = (vuota.posx + 1);
					vuota.riposiziona();
				}
				i++;
			}
		}
		else if (tipo == 4)
		{
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posx == (sel.posx - 1)) && (vuota.posy == sel.posy))
				{
					vuota.posx = (vuota.posx + 2);
					vuota.riposiziona();
				}
				if ((vuota.posx == (sel.posx - 1)) && (vuota.posy == (sel.posy + 1)))
				{
					vuota.posx = (vuota.posx + 2);
					vuota.riposiziona();
				}
				i++;
			}
		}
		else if (tipo == 5)
		{
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posx == (sel.posx - 1)) && (vuota.posy == sel.posy))
				{
					vuota.posx = (vuota.posx + 3);
					vuota.riposiziona();
				}
				i++;
			}
		}
		else if (tipo == 6)
		{
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				// For tipo 6, the marker at (x-1,y) jumps 2 to (x+1,y), and the lower marker at
				// (x,y-1) moves 1 to (x+1,y-1), the cells the piece leaves.
				if ((vuota.posx == (sel.posx - 1)) && (vuota.posy == sel.posy))
				{
					vuota.posx = (vuota.posx + 2);
					vuota.riposiziona();
				}
				if ((vuota.posx == sel.posx) && (vuota.posy == (sel.posy - 1)))
				{
					vuota.posx = (vuota.posx + 1);
					vuota.riposiziona();
				}
				i++;
			}
		}
		else if (tipo == 7)
		{
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posx == (sel.posx - 1)) && (vuota.posy == sel.posy))
				{
					vuota.posx = (vuota.posx + 2);
					vuota.riposiziona();
				}
				// For tipo 7, the upper row is one cell wide, so its marker moves only 1 while the
				// lower one moves 2. tipo 8 is the reverse.
				if ((vuota.posx == (sel.posx - 1)) && (vuota.posy == (sel.posy + 1)))
				{
					vuota.posx = (vuota.posx + 1);
					vuota.riposiziona();
				}
				i++;
			}
		}
		else if (tipo == 8)
		{
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posx == (sel.posx - 1)) && (vuota.posy == sel.posy))
				{
					vuota.posx = (vuota.posx + 1);
					vuota.riposiziona();
				}
				if ((vuota.posx == (sel.posx - 1)) && (vuota.posy == (sel.posy + 1)))
				{
					vuota.posx = (vuota.posx + 2);
					vuota.riposiziona();
				}
				i++;
			}
		}
		else if (tipo == 9)
		{
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posx == (sel.posx - 1)) && (vuota.posy == sel.posy))
				{
					vuota.posx = (vuota.posx + 2);
					vuota.riposiziona();
				}
				if ((vuota.posx == sel.posx) && (vuota.posy == (sel.posy + 1)))
				{
					vuota.posx = (vuota.posx + 1);
					vuota.riposiziona();
				}
				i++;
			}
		}
		// The piece moves after the markers, because every marker test reads sel.posx as the
		// position before the move. Counting and the solve check come last, on the final board.
		sel.posx = (sel.posx - 1);
		sel.riposiziona();
		varbase.contanuovamossa();
		varbase.testRisolto();
	}

	
	/// <summary>
	/// Mirror of SpostaPedSx: each marker just right of the piece jumps back by the width of its
	/// row. Example: tipo 5 at x = 2 with an empty marker at (5,y): the marker goes to (2,y) and
	/// the piece to x = 3.
	/// </summary>
	public static void SpostaPedDx(int indselezionata)
	{
		if (varbase.risolto)
		{
			return;
		}
		pedina sel = ((pedina)varbase.myvarbase.pedine[indselezionata].GetComponent(typeof(pedina)));
		int tipo = sel.tipo;
		if (tipo == 1)
		{
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posx == (sel.posx + 1)) && (vuota.posy == sel.posy))
				{
					vuota.posx = (vuota.posx - 1);
					vuota.riposiziona();
				}
				i++;
			}
		}
		else if (tipo == 2)
		{
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posx == (sel.posx + 2)) && (vuota.posy == sel.posy))
				{
					vuota.posx = (vuota.posx - 2);
					vuota.riposiziona();
				}
				i++;
			}
		}
		else if (tipo == 3)
		{
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posx == (sel.posx + 1)) && (vuota.posy == sel.posy))
				{
					vuota.posx = (vuota.posx - 1);
					vuota.riposiziona();
				}
				if ((vuota.posx == (sel.posx + 1)) && (vuota.posy == (sel.posy + 1)))
				{
					vuota.posx = (vuota.posx - 1);
					vuota.riposiziona();
				}
				i++;
			}
		}
		else if (tipo == 4)
		{
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posx == (sel.posx + 2)) && (vuota.posy == sel.posy))
				{
					vuota.posx = (vuota.posx - 2);
					vuota.riposiziona();
				}
				if ((vuota.posx == (sel.posx + 2)) && (vuota.posy == (sel.posy + 1)))
				{
					vuota.posx = (vuota.posx - 2);
					vuota.riposiziona();
				}
				i++;
			}
		}
		else if (tipo == 5)
		{
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posx == (sel.posx + 3)) && (vuota.posy == sel.posy))
				{
					vuota.posx = (vuota.posx - 3);
					vuota.riposiziona();
				}
				i++;
			}
		}
		else if (tipo == 6)
		{
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posx == (sel.posx + 2)) && (vuota.posy == sel.posy))
				{
					vuota.posx = (vuota.posx - 2);
					vuota.riposiziona();
				}
				// For tipo 6, the marker at (x+2,y-1) moves 1 to (x+1,y-1), since the lower part
				// is one cell wide.
				if ((vuota.posx == (sel.posx + 2)) && (vuota.posy == (sel.posy - 1)))
				{
					vuota.posx = (vuota.posx - 1);
					vuota.riposiziona();
				}
				i++;
			}
		}
		else if (tipo == 7)
		{
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posx == (sel.posx + 2)) && (vuota.posy == sel.posy))
				{
					vuota.posx = (vuota.posx - 2);
					vuota.riposiziona();
				}
				if ((vuota.posx == (sel.posx + 1)) && (vuota.posy == (sel.posy + 1)))
				{
					vuota.posx = (vuota.posx - 1);
					vuota.riposiziona();
				}
				i++;
			}
		}
		else if (tipo == 8)
		{
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posx == (sel.posx + 1)) && (vuota.posy == sel.posy))
				{
					vuota.posx = (vuota.posx - 1);
					vuota.riposiziona();
				}
				if ((vuota.posx == (sel.posx + 2)) && (vuota.posy == (sel.posy + 1)))
				{
					vuota.posx = (vuota.posx - 2);
					vuota.riposiziona();
				}
				i++;
			}
		}
		else if (tipo == 9)
		{
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posx == (sel.posx + 2)) && (vuota.posy == sel.posy))
				{
					vuota.posx = (vuota.posx - 2);
					vuota.riposiziona();
				}
				// For tipo 9, the upper row is one cell wide at x+1, so its marker moves from
				// (x+2,y+1) to (x+1,y+1).
				if ((vuota.posx == (sel.posx + 2)) && (vuota.posy == (sel.posy + 1)))
				{
					vuota.posx = (vuota.posx - 1);
					vuota.riposiziona();
				}
				i++;
			}
		}
		sel.posx = (sel.posx + 1);
		sel.riposiziona();
		varbase.contanuovamossa();
		varbase.testRisolto();
	}

	
	/// <summary>
	/// Moves a piece one row down. Each marker below it moves up by the height of the column it
	/// sits under, into the cell the piece leaves. Callers test LiberaDown first. Example: tipo 3
	/// at (2,4) with an empty marker at (2,3): the marker goes to (2,5) and the piece to row 3.
	/// </summary>
	public static void SpostaPedDown(int indselezionata)
	{
		if (varbase.risolto)
		{
			return;
		}
		pedina sel = ((pedina)varbase.myvarbase.pedine[indselezionata].GetComponent(typeof(pedina)));
		int tipo = sel.tipo;
		if (tipo == 1)
		{
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posy == (sel.posy - 1)) && (vuota.posx == sel.posx))
				{
					vuota.posy = (vuota.posy + 1);
					vuota.riposiziona();
				}
				i++;
			}
		}
		else if (tipo == 2)
		{
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posy == (sel.posy - 1)) && (vuota.posx == sel.posx))
				{
					vuota.posy = (vuota.posy + 1);
					vuota.riposiziona();
				}
				if ((vuota.posy == (sel.posy - 1)) && (vuota.posx == (sel.posx + 1)))
				{
					vuota.posy = (vuota.posy + 1);
					vuota.riposiziona();
				}
				i++;
			}
		}
		else if (tipo == 3)
		{
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posy == (sel.posy - 1)) && (vuota.posx == sel.posx))
				{
					vuota.posy = (vuota.posy + 2);
					vuota.riposiziona();
				}
				i++;
			}
		}
		else if (tipo == 4)
		{
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posy == (sel.posy - 1)) && (vuota.posx == sel.posx))
				{
					vuota.posy = (vuota.posy + 2);
					vuota.riposiziona();
				}
				if ((vuota.posy == (sel.posy - 1)) && (vuota.posx == (sel.posx + 1)))
				{
					vuota.posy = (vuota.posy + 2);
					vuota.riposiziona();
				}
				i++;
			}
		}
		else if (tipo == 5)
		{
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posy == (sel.posy - 1)) && (vuota.posx == sel.posx))
				{
					vuota.posy = (vuota.posy + 1);
					vuota.riposiziona();
				}
				if ((vuota.posy == (sel.posy - 1)) && (vuota.posx == (sel.posx + 1)))
				{
					vuota.posy = (vuota.posy + 1);
					vuota.riposiziona();
				}
				if ((vuota.posy == (sel.posy - 1)) && (vuota.posx == (sel.posx + 2)))
				{
					vuota.posy = (vuota.posy + 1);
					vuota.riposiziona();
				}
				i++;
			}
		}
		else if (tipo == 6)
		{
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posy == (sel.posy - 1)) && (vuota.posx == sel.posx))
				{
					vuota.posy = (vuota.posy + 1);
					vuota.riposiziona();
				}
				// For tipo 6, the marker below the right column at (x+1,y-2) moves 2 up to
				// (x+1,y), since that column spans rows y-1 and y.
				if ((vuota.posy == (sel.posy - 2)) && (vuota.posx == (sel.posx + 1)))
				{
					vuota.posy = (vuota.posy + 2);
					vuota.riposiziona();
				}
				i++;
			}
		}
		else if (tipo == 7)
		{
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posy == (sel.posy - 1)) && (vuota.posx == sel.posx))
				{
					vuota.posy = (vuota.posy + 2);
					vuota.riposiziona();
				}
				if ((vuota.posy == (sel.posy - 1)) && (vuota.posx == (sel.posx + 1)))
				{
					vuota.posy = (vuota.posy + 1);
					vuota.riposiziona();
				}
				i++;
			}
		}
		else if (tipo == 8)
		{
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posy == (sel.posy - 1)) && (vuota.posx == sel.posx))
				{
					vuota.posy = (vuota.posy + 2);
					vuota.riposiziona();
				}
				// For tipo 8, the marker at (x+1,y) moves to (x+1,y+1), the upper right cell the
				// piece leaves.
				if ((vuota.posy == sel.posy) && (vuota.posx == (sel.posx + 1)))
				{
					vuota.posy = (vuota.posy + 1);
					vuota.riposiziona();
				}
				i++;
			}
		}
		else if (tipo == 9)
		{
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posy == (sel.posy - 1)) && (vuota.posx == sel.posx))
				{
					vuota.posy = (vuota.posy + 1);
					vuota.riposiziona();
				}
				if ((vuota.posy == (sel.posy - 1)) && (vuota.posx == (sel.posx + 1)))
				{
					vuota.posy = (vuota.posy + 2);
					vuota.riposiziona();
				}
				i++;
			}
		}
		sel.posy = (sel.posy - 1);
		sel.riposiziona();
		varbase.contanuovamossa();
		varbase.testRisolto();
	}

	
	/// <summary>
	/// Moves a piece one row up. Each marker above it drops by the height of the column it sits
	/// over, into the cell the piece leaves. Callers test LiberaUp first.
	/// </summary>
	public static void SpostaPedUp(int indselezionata)
	{
		if (varbase.risolto)
		{
			return;
		}
		pedina sel = ((pedina)varbase.myvarbase.pedine[indselezionata].GetComponent(typeof(pedina)));
		int tipo = sel.tipo;
		if (tipo == 1)
		{
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posy == (sel.posy + 1)) && (vuota.posx == sel.posx))
				{
					vuota.posy = (vuota.posy - 1);
					vuota.riposiziona();
				}
				i++;
			}
		}
		else if (tipo == 2)
		{
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posy == (sel.posy + 1)) && (vuota.posx == sel.posx))
				{
					vuota.posy = (vuota.posy - 1);
					vuota.riposiziona();
				}
				if ((vuota.posy == (sel.posy + 1)) && (vuota.posx == (sel.posx + 1)))
				{
					vuota.posy = (vuota.posy - 1);
					vuota.riposiziona();
				}
				i++;
			}
		}
		else if (tipo == 3)
		{
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posy == (sel.posy + 2)) && (vuota.posx == sel.posx))
				{
					vuota.posy = (vuota.posy - 2);
					vuota.riposiziona();
				}
				i++;
			}
		}
		else if (tipo == 4)
		{
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posy == (sel.posy + 2)) && (vuota.posx == sel.posx))
				{
					vuota.posy = (vuota.posy - 2);
					vuota.riposiziona();
				}
				if ((vuota.posy == (sel.posy + 2)) && (vuota.posx == (sel.posx + 1)))
				{
					vuota.posy = (vuota.posy - 2);
					vuota.riposiziona();
				}
				i++;
			}
		}
		else if (tipo == 5)
		{
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posy == (sel.posy + 1)) && (vuota.posx == sel.posx))
				{
					vuota.posy = (vuota.posy - 1);
					vuota.riposiziona();
				}
				if ((vuota.posy == (sel.posy + 1)) && (vuota.posx == (sel.posx + 1)))
				{
					vuota.posy = (vuota.posy - 1);
					vuota.riposiziona();
				}
				if ((vuota.posy == (sel.posy + 1)) && (vuota.posx == (sel.posx + 2)))
				{
					vuota.posy = (vuota.posy - 1);
					vuota.riposiziona();
				}
				i++;
			}
		}
		else if (tipo == 6)
		{
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posy == (sel.posy + 1)) && (vuota.posx == sel.posx))
				{
					vuota.posy = (vuota.posy - 1);
					vuota.riposiziona();
				}
				if ((vuota.posy == (sel.posy + 1)) && (vuota.posx == (sel.posx + 1)))
				{
					// For tipo 6, the right column spans rows y-1 and y, so the marker at
					// (x+1,y+1) drops 2 to (x+1,y-1).
					vuota.posy = (vuota.posy - 2);
					vuota.riposiziona();
				}
				i++;
			}
		}
		else if (tipo == 7)
		{
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posy == (sel.posy + 2)) && (vuota.posx == sel.posx))
				{
					vuota.posy = (vuota.posy - 2);
					vuota.riposiziona();
				}
				if ((vuota.posy == (sel.posy + 1)) && (vuota.posx == (sel.posx + 1)))
				{
					vuota.posy = (vuota.posy - 1);
					vuota.riposiziona();
				}
				i++;
			}
		}
		else if (tipo == 8)
		{
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posy == (sel.posy + 2)) && (vuota.posx == (sel.posx + 0)))
				{
					vuota.posy = (vuota.posy - 2);
					vuota.riposiziona();
				}
				if ((vuota.posy == (sel.posy + 2)) && (vuota.posx == (sel.posx + 1)))
				{
					// For tipo 8, the right column is only the upper cell, so the marker at
					// (x+1,y+2) drops 1 to (x+1,y+1).
					vuota.posy = (vuota.posy - 1);
					vuota.riposiziona();
				}
				i++;
			}
		}
		else if (tipo == 9)
		{
			int i;
			i = 0;
			while ((i != varbase.numvuote))
			{
				pedina vuota = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
				if ((vuota.posy == (sel.posy + 1)) && (vuota.posx == (sel.posx + 0)))
				{
					vuota.posy = (vuota.posy - 1);
					vuota.riposiziona();
				}
				if ((vuota.posy == (sel.posy + 2)) && (vuota.posx == (sel.posx + 1)))
				{
					vuota.posy = (vuota.posy - 2);
					vuota.riposiziona();
				}
				i++;
			}
		}
		sel.posy = (sel.posy + 1);
		sel.riposiziona();
		varbase.contanuovamossa();
		varbase.testRisolto();
	}

	
	/// <summary>
	/// Delegates to cambiataposizionequadro, which does the counting and refreshes the snapshot.
	/// </summary>
	public static void contanuovamossa()
	{
		if (varbase.cambiataposizionequadro())
		{
		}
	}

	
	/// <summary>
	/// Solved when the goal piece's anchor is at column 0 and row posywinner - 1. tipo 6 reaches
	/// one row below its anchor, so its row is lowered by one first. Example: posywinner = 3
	/// accepts tipo 1 at (0,2) or tipo 6 at (0,3).
	/// </summary>
	public static bool testRisolto()
	{
		bool risoltoora = false;
		pedina vincente = ((pedina)varbase.myvarbase.pedine[varbase.pedwinner].GetComponent(typeof(pedina)));
		int posy = vincente.posy;
		if (vincente.tipo == 6)
		{
			posy--;
		}
		if ((vincente.posx == 0) && (posy == (varbase.posywinner - 1)))
		{
			risoltoora = true;
			varbase.myvarbase.impostarisolto();
			varbase.myvarbase.playapplausi();
		}
		return risoltoora;
	}

	
	/// <summary>
	/// Compares the first numpedine pieces with the last snapshot. If any column or row differs, it
	/// adds one move, whatever the number of cells moved. It then takes a new snapshot and reports
	/// whether a change was found.
	/// </summary>
	public static bool cambiataposizionequadro()
	{
		bool cambiata = false;
		int i;
		i = 0;
		pedina pezzo = null;
		i = 0;
		while ((i != varbase.numpedine))
		{
			pezzo = ((pedina)varbase.myvarbase.pedine[i].GetComponent(typeof(pedina)));
			if ((varbase.posizioniX[i] != pezzo.posx))
			{
				cambiata = true;
			}
			if ((varbase.posizioniY[i] != pezzo.posy))
			{
				cambiata = true;
			}
			i++;
		}
		if (cambiata)
		{
			varbase.contamosse++;
		}
		// The snapshot is refreshed even when nothing changed, so the next comparison starts from
		// the latest board.
		varbase.memorizzaposizionequadro();
		return cambiata;
	}

	
	/// <summary>
	/// Sets the cup range for livello L, using index L - 1. Unsolved example: L = 5 gives max 600,
	/// min 250, max stars 1000 and min stars 100. On a replay with Qptquadri[4] = 300, max becomes
	/// 300 and min 0, and the star values stay as they were. Level 0 leaves every value unchanged.
	/// </summary>
	public static void settaminmaxcoppe()
	{
		if (varbase.livello > 0)
		{
			if (varbase.Qrisolti2[varbase.livello - 1] == 0)
			{
				varbase.maxcoppequadro = 400 + (varbase.livello * 40);
				varbase.mincoppequadro = 200 + (varbase.livello * 10);
				varbase.maxstellequadro = 500 + (varbase.livello * 100);
				varbase.minstellequadro = 100;
			}
			else
			{
				varbase.maxcoppequadro = (400 + (varbase.livello * 40)) - varbase.Qptquadri[varbase.livello - 1];
				varbase.mincoppequadro = 0;
			}
		}
	}

	
	/// <summary>
	/// Records the level and move count, then copies the grid positions of all 16 pieces and 3
	/// markers into the static snapshot arrays.
	/// </summary>
	public static void memorizzaposizionequadro()
	{
		varbase.lastlivello = varbase.livello;
		varbase.oldcontamosse = varbase.contamosse;
		pedina pezzo = null;
		int i;
		i = 0;
		while ((i != 16))
		{
			pezzo = ((pedina)varbase.myvarbase.pedine[i].GetComponent(typeof(pedina)));
			varbase.posizioniX[i] = pezzo.posx;
			varbase.posizioniY[i] = pezzo.posy;
			i++;
		}
		i = 0;
		while ((i != 3))
		{
			pezzo = ((pedina)varbase.myvarbase.posV[i].GetComponent(typeof(pedina)));
			varbase.posizioniXV[i] = pezzo.posx;
			varbase.posizioniYV[i] = pezzo.posy;
			i++;
		}
	}

	
	/// <summary>
	/// Runs once per solve, because risolto guards it. It awards and records cups and moves, marks
	/// the tutorial done on level 0, unlocks a level, shows the bravo or final panel, saves with
	/// the level advanced and uploads the score.
	/// </summary>
	public virtual void impostarisolto()
	{
		if (!varbase.risolto)
		{
			varbase.myvarbase.mandaanalisi(1, 0);
			UnityEngine.MonoBehaviour.print("imposta risolto e non era risolto");
			// Cup and bar values are read before Qrisolti2 and Qminimi change below, so they
			// reflect the range this solve was played under.
			varbase.puntiappenaaggiunti = varbase.potenzialicoppe();
			varbase.coppeplayer += varbase.potenzialicoppe();
			varbase.old_parambarramosse = varbase.parambarramosse();
			varbase.old_parambarracoppe = varbase.parambarracoppe();
			varbase.old_potenzialicoppe = varbase.potenzialicoppe();
			if (varbase.livello > 0)
			{
				// Index livello - 1 holds the records; a first solve stores its move count, and
				// later solves keep the smaller count.
				varbase.Qptquadri[varbase.livello - 1] += varbase.potenzialicoppe();
				if (varbase.Qrisolti2[varbase.livello - 1] == 0)
				{
					varbase.Qminimi[varbase.livello - 1] = varbase.contamosse;
					varbase.Qrisolti2[varbase.livello - 1] = 1;
				}
				else if (varbase.contamosse < varbase.Qminimi[varbase.livello - 1])
				{
					varbase.Qminimi[varbase.livello - 1] = varbase.contamosse;
				}
			}
			else
			{
				// Level 0 keeps no records; solving it only marks the tutorial as done.
				varbase.fattoquadro0 = 1;
			}
			varbase.risolto = true;
			this.varobjfreccia1.SetActive(false);
			// Unlocks the next unsolved level now that Qrisolti2 includes this solve.
			varbase.aproalmeno10quadri();
			varbase.varobjplay4but.SetActive(false);
			this.mettipuntibravo();
			// The last level (70) shows the full-screen great panel instead of the bravo animation
			// and the next-level bar.
			if (varbase.livello == varbase.totaleLivelli - 1)
			{
				varbase.varobjgreatimg.SetActive(true);
			}
			else
			{
				animazione_bravo animazione = ((animazione_bravo)varbase.varobjbravoimg.GetComponent(typeof(animazione_bravo)));
				varbase.vartexturebravo.enabled = false;
				animazione.startanim();
				varbase.varobjbravoimg.SetActive(true);
				varbase.varobjplaynextbut.SetActive(true);
				varbase.inNextLevel = true;
			}
			// Saving with livello one ahead makes a reload start on the next level. The value is
			// capped at totaleLivelli - 1, and the decrement then moves livello back one step
			// until startNextlevel advances it.
			varbase.livello++;
			if (varbase.livello >= varbase.totaleLivelli)
			{
				varbase.livello = varbase.totaleLivelli - 1;
			}
			varbase.salvatutto();
			varbase.livello--;
			this.StartCoroutine(varbase.SetMyScoreleaderboard());
		}
	}

	
	/// <summary>
	/// Scales the cup text to a 480-pixel-wide layout. On a 960-pixel-wide screen the offset is
	/// (600, 40) and the font size is 56.
	/// </summary>
	public virtual void mettipuntibravo()
	{
		GUIText testo = ((GUIText)this.varobjtxtpuntivinti.GetComponent(typeof(GUIText)));
		Vector2 offset = testo.pixelOffset;
		offset.x = (Screen.width * 300) / 480;
		offset.y = (Screen.width * 20) / 480;
		testo.pixelOffset = offset;
		testo.fontSize = (Screen.width * 28) / 480;
		testo.text = varbase.puntiappenaaggiunti.ToString();
	}

	
	/// <summary>
	/// Width in cells of the goal piece, by tipo; an unknown tipo counts as 1.
	/// </summary>
	public static int dimxvincente()
	{
		int dimx = 1;
		pedina vincente = ((pedina)varbase.myvarbase.pedine[varbase.pedwinner].GetComponent(typeof(pedina)));
		int tipo = vincente.tipo;
		if (tipo == 1 || tipo == 3)
		{
			dimx = 1;
		}
		else if (tipo == 2 || tipo == 4 || tipo == 6 || tipo == 7 || tipo == 8 || tipo == 9)
		{
			dimx = 2;
		}
		else if (tipo == 5)
		{
			dimx = 3;
		}
		return dimx;
	}

	
	/// <summary>
	/// Height in cells of the goal piece, by tipo; an unknown tipo counts as 1.
	/// </summary>
	public static int dimyvincente()
	{
		int dimy = 1;
		pedina vincente = ((pedina)varbase.myvarbase.pedine[varbase.pedwinner].GetComponent(typeof(pedina)));
		int tipo = vincente.tipo;
		if (tipo == 1 || tipo == 2 || tipo == 5)
		{
			dimy = 1;
		}
		else if (tipo == 3 || tipo == 4 || tipo == 6 || tipo == 7 || tipo == 8 || tipo == 9)
		{
			dimy = 2;
		}
		return dimy;
	}

	
	/// <summary>
	/// Cup cap for level index qq, using the settaminmaxcoppe formula with qq + 1 as the level.
	/// Example: qq = 4 gives 600 when unsolved, or 600 minus the cups already earned.
	/// </summary>
	public static int maxcoppequadroFunc(int qq)
	{
		int coppe = 0;
		if (varbase.Qrisolti2[qq] == 0)
		{
			coppe = 400 + ((qq + 1) * 40);
		}
		else
		{
			coppe = (400 + ((qq + 1) * 40)) - varbase.Qptquadri[qq];
		}
		return coppe;
	}

	
	/// <summary>
	/// Best move count as text for a solved level, or an empty string for an unsolved one.
	/// </summary>
	public static string ptsolvedpotenziali(int qq)
	{
		string testo = string.Empty;
		if (varbase.Qrisolti2[qq] == 0)
		{
			testo = string.Empty;
		}
		else
		{
			testo = varbase.Qminimi[qq].ToString();
		}
		return testo;
	}

	
	/// <summary>
	/// Fill ratio of the move bar. Unsolved, it compares moves with six times numMinmosse; solved,
	/// it compares them with the best count. Example: 30 moves with numMinmosse = 10 gives 30 / 60
	/// = 0.5. Level 0 gives 0.
	/// </summary>
	public static float parambarramosse()
	{
		float param = 0f;
		if (varbase.livello > 0)
		{
			if (varbase.Qrisolti2[varbase.livello - 1] == 0)
			{
				param = varbase.contamosse / ((varbase.numMinmosse * 6) * 1f);
			}
			else if (varbase.Qminimi[varbase.livello - 1] > 0)
			{
				param = varbase.contamosse / (varbase.Qminimi[varbase.livello - 1] * 1f);
			}
			// The negated test also catches NaN from a zero divisor and turns it into 1.
			if (!(param <= 1f))
			{
				param = 1f;
			}
		}
		return param;
	}

	
	/// <summary>
	/// Share of the level's cap that the current moves would earn. Example: 530 of 600 gives about
	/// 0.88. A cap of 0 or less gives 0.
	/// </summary>
	public static float parambarracoppe()
	{
		float param = 0f;
		if (varbase.maxcoppequadro > 0)
		{
			param = varbase.potenzialicoppe() / (varbase.maxcoppequadro * 1f);
		}
		return param;
	}

	
	public static void toglirisolto()
	{
		varbase.risolto = false;
	}

	
	/// <summary>
	/// Scans the levels by index and unlocks the first one with Qrisolti2 equal to 0. daaprire
	/// starts at 1, so each call unlocks at most one level. Example: with levels 0 to 4 solved, it
	/// sets QUnLockquadri[5]. With every level solved, nothing changes.
	/// </summary>
	public static void aproalmeno10quadri()
	{
		int daaprire = 1;
		int i;
		i = 0;
		while ((i != varbase.totaleLivelli))
		{
			if (varbase.Qrisolti2[i] == 0)
			{
				varbase.QUnLockquadri[i] = 1;
				daaprire--;
				if (daaprire == 0)
				{
					return;
				}
			}
			i++;
		}
	}

	
	/// <summary>
	/// int.Parse throws when the reply is not a plain integer, and the exception reaches the
	/// caller.
	/// </summary>
	public static void ImpostaPosPlayer(string parametro)
	{
		varbase.PosRecordPlayerInt = int.Parse(parametro);
	}

	
	/// <summary>
	/// Empties all 20 leaderboard rows and the player's rank, so the records screen shows no
	/// earlier data.
	/// </summary>
	public static void svuotaleaderboard()
	{
		int i;
		i = 0;
		while ((i < 20))
		{
			varbase.RecordsValue[i] = string.Empty;
			varbase.RecordsName[i] = string.Empty;
			varbase.RecordsQuadri[i] = string.Empty;
			i++;
		}
		varbase.PosRecordPlayerInt = 0;
		varbase.PosRecordPlayerStr = string.Empty;
	}

	
	/// <summary>
	/// Fills the top ten from the leaderboard's reply, best first: one line per player with name,
	/// cups and solved levels separated by tabs. Rows that the reply does not reach stay empty.
	/// </summary>
	public static void ImpostaIrecords(string parametro)
	{
		// RemoveEmptyEntries drops blank lines, so they do not take up a row.
		string[] righe = parametro.Split(new char[] { '\n' }, System.StringSplitOptions.RemoveEmptyEntries);
		int i;
		i = 0;
		// Only rows 0 to 9 are rewritten; rows 10 to 19 keep whatever they held.
		while ((i < 10))
		{
			varbase.RecordsName[i] = string.Empty;
			varbase.RecordsValue[i] = string.Empty;
			varbase.RecordsQuadri[i] = string.Empty;
			if ((i < righe.Length))
			{
				// TrimEnd removes the carriage return of a CRLF line before the tab split, and a
				// line without exactly three fields leaves its row empty. Example: the line
				// "X\t530\t3" gives the name X, the value 530 and the level count 3.
				string[] campi = righe[i].TrimEnd('\r').Split('\t');
				if ((campi.Length == 3))
				{
					varbase.RecordsName[i] = campi[0];
					varbase.RecordsValue[i] = campi[1];
					varbase.RecordsQuadri[i] = campi[2];
				}
			}
			i++;
		}
	}

	
	/// <summary>
	/// Adopts the server reply as the player id only while the id is still "0". Later replies are
	/// ignored, so the first assigned id sticks and is saved.
	/// </summary>
	public static void ImpostaMyIndoLeader(string parametro)
	{
		if (varbase.IdPlayer2 == "0")
		{
			varbase.IdPlayer2 = parametro;
			varbase.salvainfoplayer();
		}
	}

	
	/// <summary>
	/// Stores the rank as text and resets the numeric rank to 0.
	/// </summary>
	public static void ImpostaRank(string parametro)
	{
		varbase.PosRecordPlayerStr = parametro;
		varbase.PosRecordPlayerInt = 0;
	}

	
	/// <summary>
	/// Counts the levels with a non-zero unlock flag.
	/// </summary>
	public static int intsbloccati()
	{
		int sbloccati = 0;
		int i;
		i = 0;
		while ((i != varbase.totaleLivelli))
		{
			if (varbase.QUnLockquadri[i] > 0)
			{
				sbloccati++;
			}
			i++;
		}
		return sbloccati;
	}

	
	/// <summary>
	/// Counts the solved levels; this count is sent as quadri with the score.
	/// </summary>
	public static int intrisolti()
	{
		int risolti = 0;
		int i;
		i = 0;
		while ((i != varbase.totaleLivelli))
		{
			if (varbase.Qrisolti2[i] > 0)
			{
				risolti++;
			}
			i++;
		}
		UnityEngine.MonoBehaviour.print("Risolti ---------------------------------- " + risolti);
		return risolti;
	}

	
	/// <summary>
	/// Shows the arrow for solution step mossahelp. It loads an arrow texture for direction codes 1
	/// to 4 and keeps the previous texture when the load returns null. Past the last step, help
	/// turns off and the arrow is hidden.
	/// </summary>
	public static void impostasoprafreccia()
	{
		if (varbase.mossahelp < soluzioni.nummosse)
		{
			int indice = soluzioni.indped[varbase.mossahelp];
			int direzione = soluzioni.dir[varbase.mossahelp];
			pedina pezzo = ((pedina)varbase.myvarbase.pedine[indice].GetComponent(typeof(pedina)));
			GUITexture freccia = null;
			Texture2D textura = null;
			freccia = ((GUITexture)varbase.myvarbase.varobjfreccia1.GetComponent(typeof(GUITexture)));
			if (direzione == 1)
			{
				textura = ((Texture2D)Resources.Load("arrow1"));
			}
			else if (direzione == 2)
			{
				textura = ((Texture2D)Resources.Load("arrow2"));
			}
			else if (direzione == 3)
			{
				textura = ((Texture2D)Resources.Load("arrow3"));
			}
			else if (direzione == 4)
			{
				textura = ((Texture2D)Resources.Load("arrow4"));
			}
			if (textura != null)
			{
				freccia.texture = textura;
			}
			Rect inset = freccia.pixelInset;
			// The arrow is three quarters of a cell and offset by one eighth, which centres it.
			// Example: with dimerpedx = 80 it is 60 wide and starts at x1 + 10.
			inset.width = (varbase.myquadro.dimerpedx * 3) / 4;
			inset.height = (varbase.myquadro.dimerpedy * 3) / 4;
			inset.x = pezzo.x1 + (varbase.myquadro.dimerpedx / 8);
			if (pezzo.tipo == 9)
			{
				// For tipo 9 the arrow is raised by one more cell height, to nine eighths instead
				// of one eighth.
				inset.y = pezzo.y1 + ((varbase.myquadro.dimerpedy * 9) / 8);
			}
			else
			{
				inset.y = pezzo.y1 + (varbase.myquadro.dimerpedy / 8);
			}
			freccia.pixelInset = inset;
			varbase.myvarbase.varobjfreccia1.SetActive(true);
		}
		else
		{
			varbase.statohelpme = 0;
			varbase.myvarbase.varobjfreccia1.SetActive(false);
		}
	}

	
	public static void toglifreccia()
	{
		varbase.myvarbase.varobjfreccia1.SetActive(false);
	}

	
	/// <summary>
	/// Adds numhelpmetogive help moves to the current level and saves the H file. Example: level 40
	/// gains 44 / 5 = 8 moves.
	/// </summary>
	public static void incrementahelp()
	{
		varbase.QHelpizzati[varbase.livello] = varbase.QHelpizzati[varbase.livello] + varbase.numhelpmetogive();
		UnityEngine.MonoBehaviour.print("Incrementa help " + varbase.livello + "   " + varbase.livello + " tot " + varbase.QHelpizzati[varbase.livello]);
		varbase.salvahelpizzati();
	}

	
	/// <summary>
	/// Plays solution step mossahelp: direction 1 moves right, 2 up, 3 left and 4 down. It then
	/// advances to the next step. The next arrow is shown only while QHelpizzati for the level
	/// exceeds mossahelp. Example: with 5 granted moves, help stops after the fifth move.
	/// </summary>
	public static void eseguomossahelp()
	{
		int indice = soluzioni.indped[varbase.mossahelp];
		int direzione = soluzioni.dir[varbase.mossahelp];
		if (direzione == 1)
		{
			varbase.SpostaPedDx(indice);
		}
		else if (direzione == 4)
		{
			varbase.SpostaPedDown(indice);
		}
		else if (direzione == 3)
		{
			varbase.SpostaPedSx(indice);
		}
		else if (direzione == 2)
		{
			varbase.SpostaPedUp(indice);
		}
		varbase.mossahelp++;
		if (varbase.QHelpizzati[varbase.livello] > varbase.mossahelp)
		{
			varbase.impostasoprafreccia();
		}
		else
		{
			varbase.statohelpme = 0;
			varbase.toglifreccia();
		}
	}

	
	/// <summary>
	/// Interpolates cups between mincoppequadro and maxcoppequadro using the move factor. Example:
	/// min 250, max 600 and factor 0.8 give 250 + 350 * 0.8 = 530. Negative results, possible on
	/// replays once the cap is used up, become 0.
	/// </summary>
	public static int potenzialicoppe()
	{
		int coppe = 0;
		float param = parambarramosseconoffset();
		coppe = (int)(varbase.mincoppequadro + ((varbase.maxcoppequadro - varbase.mincoppequadro) * param));
		if (coppe < 0)
		{
			coppe = 0;
		}
		return coppe;
	}

	
	/// <summary>
	/// Move factor, from 1 for a solve at numMinmosse moves or fewer down to 0. Unsolved, the extra
	/// moves are scaled by five times numMinmosse. Example: 20 moves with numMinmosse = 10 gives 10
	/// / 50 = 0.2, so the factor is 0.8. On a replay, the best count minus numMinmosse is the
	/// scale; when that difference is not positive, the factor is 1. Level 0 also gives 1.
	/// </summary>
	public static float parambarramosseconoffset()
	{
		float param = 0f;
		if (varbase.livello > 0)
		{
			if (varbase.Qrisolti2[varbase.livello - 1] == 0)
			{
				param = (varbase.contamosse - varbase.numMinmosse) / ((varbase.numMinmosse * 5) * 1f);
			}
			else if ((varbase.Qminimi[varbase.livello - 1] - varbase.numMinmosse) > 0)
			{
				param = (varbase.contamosse - varbase.numMinmosse) / ((varbase.Qminimi[varbase.livello - 1] - varbase.numMinmosse) * 1f);
			}
			// Written as negated tests, the clamps also turn NaN into 0, which gives a factor of
			// 1.
			if (!(param >= 0))
			{
				param = 0;
			}
			if (!(param <= 1f))
			{
				param = 1f;
			}
		}
		param = 1f - param;
		return param;
	}

	
	/// <summary>
	/// Rebuilds the current board from scratch and clears the solved state. It then takes a
	/// snapshot so the first move is counted against the fresh layout, and re-enters help mode when
	/// the level has help moves.
	/// </summary>
	public static void Restartgame()
	{
		varbase.myvarbase.audio.Stop();
		// Finds the board component lazily, because Restartgame can run before any start* method
		// has set myquadro.
		if (varbase.myquadro == null)
		{
			GameObject basequadro = GameObject.Find("basequadro");
			varbase.myquadro = ((quadro)basequadro.GetComponent(typeof(quadro)));
		}
		varbase.myquadro.inrestart = 1;
		varbase.myquadro.SetUpQuadro(varbase.livello);
		varbase.toglirisolto();
		varbase.memorizzaposizionequadro();
		// With help granted, it loads the solution for the level and shows the arrow from step 0;
		// otherwise help is off.
		if (varbase.QHelpizzati[varbase.livello] != 0)
		{
			soluzioni.impostasoluzione(varbase.livello);
			varbase.statohelpme = 2;
			if (varbase.statohelpme == 2)
			{
				varbase.mossahelp = 0;
				varbase.impostasoprafreccia();
			}
			if (varbase.statohelpme == 1)
			{
				varbase.mossahelp = 0;
			}
		}
		else
		{
			varbase.statohelpme = 0;
		}
	}

	
	/// <summary>
	/// Writes each group of state to its own file under persistentDataPath, replacing that file.
	/// Each file's line order must match its apri* reader.
	/// </summary>
	public static void salvatutto()
	{
		varbase.salvastart0();
		varbase.salvapunti();
		varbase.salvarisolti();
		varbase.salvasbloccati();
		varbase.salvaminimi();
		varbase.salvaptquadri();
		varbase.salvainfoplayer();
		varbase.salvaultimapos();
		varbase.salvahelpizzati();
		varbase.salvainfoanalytics();
		varbase.salvasound();
	}

	
	/// <summary>
	/// The order matters: apripunti loads livello before apriultimapos compares it with
	/// lastlivello. A missing file leaves the value already in memory.
	/// </summary>
	public static void apritutto()
	{
		varbase.apristart0();
		varbase.apripunti();
		varbase.apririsolti();
		varbase.aprisbloccati();
		varbase.apriminimi();
		varbase.apriptquadri();
		varbase.apriinfoplayer();
		varbase.apriultimapos();
		varbase.aprihelpizzati();
		varbase.apriinfoanalytics();
		varbase.aprisound();
	}

	
	/// <summary>
	/// Adds the whole minutes elapsed since the last save, and then restarts the interval. The line
	/// order written here must match apriinfoanalytics.
	/// </summary>
	public static void salvainfoanalytics()
	{
		varbase.timesalvataggio = System.DateTime.Now;
		// Minutes are truncated and the interval then restarts. Example: a session 90 seconds long
		// adds 1 minute, and the remaining 30 seconds are not carried over.
		int minuti = (int)(System.DateTime.Now - varbase.timeapertura).TotalMinutes;
		varbase.totaltimegiocato += minuti;
		varbase.timeapertura = System.DateTime.Now;
		int oggi = System.DateTime.Now.DayOfYear;
		string percorso = Application.persistentDataPath + "/AN.txt";
		if (percorso != string.Empty)
		{
			System.IO.StreamWriter writer = new System.IO.StreamWriter(percorso);
			writer.WriteLine(varbase.videovisti.ToString());
			writer.WriteLine(varbase.totaltimegiocato.ToString());
			writer.WriteLine(varbase.giornigiocati.ToString());
			writer.WriteLine(varbase.partiteiniziate.ToString());
			writer.WriteLine(varbase.interstizialvisti.ToString());
			writer.WriteLine(varbase.fbshared.ToString());
			// Today's day of year, which apriinfoanalytics reads back as lastdayplayed.
			writer.WriteLine(oggi.ToString());
			writer.WriteLine(varbase.dayshare.ToString());
			writer.Flush();
			writer.Close();
		}
	}

	
	/// <summary>
	/// Reads the eight lines in save order; a shorter file makes ReadLine return null, and
	/// int.Parse then throws. Afterwards it counts a new play day when today's day of year differs
	/// from the saved one, and it allows sharing when today differs from dayshare.
	/// </summary>
	public static void apriinfoanalytics()
	{
		string percorso = Application.persistentDataPath + "/AN.txt";
		if (System.IO.File.Exists(percorso))
		{
			System.IO.StreamReader reader = new System.IO.StreamReader(percorso);
			if (reader != null)
			{
				string riga = reader.ReadLine();
				varbase.videovisti = int.Parse(riga);
				riga = reader.ReadLine();
				varbase.totaltimegiocato = int.Parse(riga);
				riga = reader.ReadLine();
				varbase.giornigiocati = int.Parse(riga);
				riga = reader.ReadLine();
				varbase.partiteiniziate = int.Parse(riga);
				riga = reader.ReadLine();
				varbase.interstizialvisti = int.Parse(riga);
				riga = reader.ReadLine();
				varbase.fbshared = int.Parse(riga);
				riga = reader.ReadLine();
				varbase.lastdayplayed = int.Parse(riga);
				riga = reader.ReadLine();
				varbase.dayshare = int.Parse(riga);
				reader.Close();
			}
		}
		int oggi = System.DateTime.Now.DayOfYear;
		if (oggi != varbase.lastdayplayed)
		{
			varbase.giornigiocati++;
		}
		if (oggi != varbase.dayshare)
		{
			varbase.sharable = true;
		}
	}

	
	/// <summary>
	/// S0.txt holds a single line with fattoquadro0.
	/// </summary>
	public static void salvastart0()
	{
		string percorso = Application.persistentDataPath + "/S0.txt";
		if (percorso != string.Empty)
		{
			System.IO.StreamWriter writer = new System.IO.StreamWriter(percorso);
			writer.WriteLine(varbase.fattoquadro0.ToString());
			writer.Flush();
			writer.Close();
		}
	}

	
	/// <summary>
	/// Restores fattoquadro0 from S0.txt when the file exists; otherwise the default from
	/// inizializza stays.
	/// </summary>
	public static void apristart0()
	{
		string percorso = Application.persistentDataPath + "/S0.txt";
		if (System.IO.File.Exists(percorso))
		{
			System.IO.StreamReader reader = new System.IO.StreamReader(percorso);
			if (reader != null)
			{
				string riga = reader.ReadLine();
				varbase.fattoquadro0 = int.Parse(riga);
				reader.Close();
			}
		}
	}

	
	/// <summary>
	/// The basic file holds three lines: cups, stars and level.
	/// </summary>
	public static void salvapunti()
	{
		string percorso = Application.persistentDataPath + "/basic";
		if (percorso != string.Empty)
		{
			System.IO.StreamWriter writer = new System.IO.StreamWriter(percorso);
			writer.WriteLine(varbase.coppeplayer.ToString());
			writer.WriteLine(varbase.stelleplayer.ToString());
			writer.WriteLine(varbase.livello.ToString());
			writer.Flush();
			writer.Close();
		}
	}

	
	/// <summary>
	/// Restores cups, stars and level. The level read here is the one saved one step ahead by
	/// impostarisolto.
	/// </summary>
	public static void apripunti()
	{
		string percorso = Application.persistentDataPath + "/basic";
		if (System.IO.File.Exists(percorso))
		{
			System.IO.StreamReader reader = new System.IO.StreamReader(percorso);
			if (reader != null)
			{
				string riga = reader.ReadLine();
				varbase.coppeplayer = int.Parse(riga);
				riga = reader.ReadLine();
				varbase.stelleplayer = int.Parse(riga);
				riga = reader.ReadLine();
				varbase.livello = int.Parse(riga);
				reader.Close();
			}
		}
	}

	
	/// <summary>
	/// One solved flag per level index, totaleLivelli lines in all.
	/// </summary>
	public static void salvarisolti()
	{
		string percorso = Application.persistentDataPath + "/A";
		if (percorso != string.Empty)
		{
			System.IO.StreamWriter writer = new System.IO.StreamWriter(percorso);
			int i;
			for (i = 0; (i < varbase.totaleLivelli); i++)
			{
				writer.WriteLine(varbase.Qrisolti2[i].ToString());
			}
			writer.Flush();
			writer.Close();
		}
	}

	
	/// <summary>
	/// Reads exactly totaleLivelli lines; a shorter file makes int.Parse fail on the null line.
	/// </summary>
	public static void apririsolti()
	{
		string percorso = Application.persistentDataPath + "/A";
		if (System.IO.File.Exists(percorso))
		{
			System.IO.StreamReader reader = new System.IO.StreamReader(percorso);
			if (reader != null)
			{
				string riga = null;
				int i;
				for (i = 0; (i < varbase.totaleLivelli); i++)
				{
					riga = reader.ReadLine();
					varbase.Qrisolti2[i] = int.Parse(riga);
				}
				reader.Close();
			}
		}
	}

	
	/// <summary>
	/// One unlock flag per level index, totaleLivelli lines in all.
	/// </summary>
	public static void salvasbloccati()
	{
		string percorso = Application.persistentDataPath + "/K";
		if (percorso != string.Empty)
		{
			System.IO.StreamWriter writer = new System.IO.StreamWriter(percorso);
			int i;
			for (i = 0; (i < varbase.totaleLivelli); i++)
			{
				writer.WriteLine(varbase.QUnLockquadri[i].ToString());
			}
			writer.Flush();
			writer.Close();
		}
	}

	
	public static void aprisbloccati()
	{
		string percorso = Application.persistentDataPath + "/K";
		if (System.IO.File.Exists(percorso))
		{
			System.IO.StreamReader reader = new System.IO.StreamReader(percorso);
			if (reader != null)
			{
				string riga = null;
				int i;
				for (i = 0; (i < varbase.totaleLivelli); i++)
				{
					riga = reader.ReadLine();
					varbase.QUnLockquadri[i] = int.Parse(riga);
				}
				reader.Close();
			}
		}
	}

	
	/// <summary>
	/// One best move count per level index, totaleLivelli lines in all.
	/// </summary>
	public static void salvaminimi()
	{
		string percorso = Application.persistentDataPath + "/B";
		if (percorso != string.Empty)
		{
			System.IO.StreamWriter writer = new System.IO.StreamWriter(percorso);
			int i;
			for (i = 0; (i < varbase.totaleLivelli); i++)
			{
				writer.WriteLine(varbase.Qminimi[i].ToString());
			}
			writer.Flush();
			writer.Close();
		}
	}

	
	public static void apriminimi()
	{
		string percorso = Application.persistentDataPath + "/B";
		if (System.IO.File.Exists(percorso))
		{
			System.IO.StreamReader reader = new System.IO.StreamReader(percorso);
			if (reader != null)
			{
				string riga = null;
				int i;
				for (i = 0; (i < varbase.totaleLivelli); i++)
				{
					riga = reader.ReadLine();
					varbase.Qminimi[i] = int.Parse(riga);
				}
				reader.Close();
			}
		}
	}

	
	/// <summary>
	/// diamanti comes first, then one help count per level: 72 lines when totaleLivelli is 71.
	/// </summary>
	public static void salvahelpizzati()
	{
		string percorso = Application.persistentDataPath + "/H";
		if (percorso != string.Empty)
		{
			System.IO.StreamWriter writer = new System.IO.StreamWriter(percorso);
			writer.WriteLine(varbase.diamanti.ToString());
			int i;
			for (i = 0; (i < varbase.totaleLivelli); i++)
			{
				writer.WriteLine(varbase.QHelpizzati[i].ToString());
			}
			writer.Flush();
			writer.Close();
		}
	}

	
	/// <summary>
	/// Reads diamanti and then one help count per level, in the same order as salvahelpizzati, and
	/// prints the levels that have help.
	/// </summary>
	public static void aprihelpizzati()
	{
		string percorso = Application.persistentDataPath + "/H";
		if (System.IO.File.Exists(percorso))
		{
			System.IO.StreamReader reader = new System.IO.StreamReader(percorso);
			if (reader != null)
			{
				string riga = reader.ReadLine();
				varbase.diamanti = int.Parse(riga);
				int i;
				for (i = 0; (i < varbase.totaleLivelli); i++)
				{
					riga = reader.ReadLine();
					varbase.QHelpizzati[i] = int.Parse(riga);
					if (varbase.QHelpizzati[i] > 0)
					{
						UnityEngine.MonoBehaviour.print("HELPDE  " + i + "  " + varbase.QHelpizzati[i] + "     --------------------------");
					}
				}
				reader.Close();
			}
		}
	}

	
	/// <summary>
	/// Cups earned on each level index, totaleLivelli lines in all.
	/// </summary>
	public static void salvaptquadri()
	{
		string percorso = Application.persistentDataPath + "/C";
		if (percorso != string.Empty)
		{
			System.IO.StreamWriter writer = new System.IO.StreamWriter(percorso);
			int i;
			for (i = 0; (i < varbase.totaleLivelli); i++)
			{
				writer.WriteLine(varbase.Qptquadri[i].ToString());
			}
			writer.Flush();
			writer.Close();
		}
	}

	
	public static void apriptquadri()
	{
		string percorso = Application.persistentDataPath + "/C";
		if (System.IO.File.Exists(percorso))
		{
			System.IO.StreamReader reader = new System.IO.StreamReader(percorso);
			if (reader != null)
			{
				string riga = null;
				int i;
				for (i = 0; (i < varbase.totaleLivelli); i++)
				{
					riga = reader.ReadLine();
					varbase.Qptquadri[i] = int.Parse(riga);
				}
				reader.Close();
			}
		}
	}

	
	/// <summary>
	/// Saves the board as 39 lines: the move count, then x and y for 16 pieces and 3 markers. With
	/// no moves yet, nothing is written, and an older file stays in place.
	/// </summary>
	public static void salvaultimapos()
	{
		pedina pezzo = null;
		if (varbase.contamosse > 0)
		{
			string percorso = Application.persistentDataPath + "/D";
			if (percorso != string.Empty)
			{
				System.IO.StreamWriter writer = new System.IO.StreamWriter(percorso);
				writer.WriteLine(varbase.contamosse.ToString());
				int i;
				for (i = 0; (i < 16); i++)
				{
					pezzo = ((pedina)varbase.myvarbase.pedine[i].GetComponent(typeof(pedina)));
					writer.WriteLine(pezzo.posx.ToString());
					writer.WriteLine(pezzo.posy.ToString());
				}
				int j;
				for (j = 0; (j < 3); j++)
				{
					pezzo = ((pedina)varbase.myvarbase.posV[j].GetComponent(typeof(pedina)));
					writer.WriteLine(pezzo.posx.ToString());
					writer.WriteLine(pezzo.posy.ToString());
				}
				writer.Flush();
				writer.Close();
			}
		}
	}

	
	/// <summary>
	/// Restores the saved board only when lastlivello equals livello. At start-up lastlivello is
	/// still 0, so the board comes back when the loaded level is 0. It returns true when the file
	/// was read.
	/// </summary>
	public static bool apriultimapos()
	{
		pedina pezzo = null;
		string percorso = Application.persistentDataPath + "/D";
		bool caricata = false;
		if (System.IO.File.Exists(percorso))
		{
			caricata = false;
			if (varbase.lastlivello == varbase.livello)
			{
				System.IO.StreamReader reader = new System.IO.StreamReader(percorso);
				string riga = null;
				if (reader != null)
				{
					riga = reader.ReadLine();
					varbase.contamosse = int.Parse(riga);
					caricata = true;
					int i = 0;
					while ((i < 16))
					{
						pezzo = ((pedina)varbase.myvarbase.pedine[i].GetComponent(typeof(pedina)));
						riga = reader.ReadLine();
						pezzo.posx = int.Parse(riga);
						riga = reader.ReadLine();
						pezzo.posy = int.Parse(riga);
						i++;
					}
					int j = 0;
					while ((j < 3))
					{
						pezzo = ((pedina)varbase.myvarbase.posV[j].GetComponent(typeof(pedina)));
						riga = reader.ReadLine();
						pezzo.posx = int.Parse(riga);
						riga = reader.ReadLine();
						pezzo.posy = int.Parse(riga);
						j++;
					}
					reader.Close();
				}
			}
		}
		return caricata;
	}

	
	/// <summary>
	/// Two lines: name and id. A name containing a line break would shift the id when it is read
	/// back.
	/// </summary>
	public static void salvainfoplayer()
	{
		string percorso = Application.persistentDataPath + "/infoP";
		if (percorso != string.Empty)
		{
			System.IO.StreamWriter writer = new System.IO.StreamWriter(percorso);
			writer.WriteLine(varbase.NomePlayer);
			writer.WriteLine(varbase.IdPlayer2);
			writer.Flush();
			writer.Close();
		}
	}

	
	/// <summary>
	/// Restores the name and id from infoP; a missing file keeps "Anonymous" and "0".
	/// </summary>
	public static void apriinfoplayer()
	{
		string percorso = Application.persistentDataPath + "/infoP";
		if (System.IO.File.Exists(percorso))
		{
			System.IO.StreamReader reader = new System.IO.StreamReader(percorso);
			if (reader != null)
			{
				string riga = reader.ReadLine();
				varbase.NomePlayer = riga;
				UnityEngine.MonoBehaviour.print(" My Name -----------------------------" + varbase.NomePlayer);
				riga = reader.ReadLine();
				varbase.IdPlayer2 = riga;
				reader.Close();
			}
		}
	}

	
	/// <summary>
	/// Writes "1" for sound on and "2" for off.
	/// </summary>
	public static void salvasound()
	{
		string percorso = Application.persistentDataPath + "/Sn";
		if (percorso != string.Empty)
		{
			System.IO.StreamWriter writer = new System.IO.StreamWriter(percorso);
			if (varbase.myvarbase.sounderon)
			{
				writer.WriteLine("1");
			}
			else
			{
				writer.WriteLine("2");
			}
			writer.Flush();
			writer.Close();
		}
	}

	
	/// <summary>
	/// Any value other than 1 turns sound off. impostasolosound does not save, so loading does not
	/// rewrite the file.
	/// </summary>
	public static void aprisound()
	{
		string percorso = Application.persistentDataPath + "/Sn";
		if (System.IO.File.Exists(percorso))
		{
			System.IO.StreamReader reader = new System.IO.StreamReader(percorso);
			if (reader != null)
			{
				string riga = null;
				int modo = 0;
				riga = reader.ReadLine();
				modo = int.Parse(riga);
				varbase.impostasolosound(modo);
				reader.Close();
			}
		}
	}

	
	/// <summary>
	/// Coroutine that uploads the player's score and counters as query parameters when the start-up
	/// check found a connection. Only the name is URL-escaped; the numbers go in as decimal text.
	/// It yields until the request finishes, and on success passes the reply to
	/// ImpostaMyIndoLeader, which may assign the player id.
	/// </summary>
	public static System.Collections.IEnumerator SetMyScoreleaderboard()
	{
		if (varbase.connesso)
		{
			UnityEngine.MonoBehaviour.print("Set my score");
			int quadririsoltiora = varbase.intrisolti();
			UnityEngine.MonoBehaviour.print("Set my score risolti = " + quadririsoltiora);
			string strname = "?name=" + UnityEngine.WWW.EscapeURL(varbase.NomePlayer ?? string.Empty);
			string strsco = "&score=" + varbase.coppeplayer;
			string stridh = "&idh=" + varbase.IdPlayer2;
			string strquadri = "&quadri=" + quadririsoltiora;
			string strvid = "&vid=" + varbase.videovisti;
			string strminp = "&minp=" + varbase.totaltimegiocato;
			string strdays = "&days=" + varbase.giornigiocati;
			string strgamed = "&gamed=" + varbase.partiteiniziate;
			string strinter = "&int=" + varbase.interstizialvisti;
			string strfbs = "&fbs=" + varbase.fbshared;
			string URL = varbase.URLAddScore + strname + strsco + stridh + strquadri + strvid + strminp + strdays + strgamed + strinter + strfbs;
			UnityEngine.MonoBehaviour.print("Lo url " + URL);
			UnityEngine.WWW www = new UnityEngine.WWW(URL);
			yield return www;
			if (www.error == null)
			{
				UnityEngine.MonoBehaviour.print("Set my score FATTO");
				varbase.ImpostaMyIndoLeader(www.text);
			}
			else
			{
				UnityEngine.MonoBehaviour.print("WWW Error: set my score " + www.error);
			}
		}
	}

	
	/// <summary>
	/// Saves the new name locally before sending it, so the name survives a failed request. It
	/// sends only the name and id and does not check connesso. On success it updates the id and
	/// opens the records screen.
	/// </summary>
	public static System.Collections.IEnumerator SetNomePlayer(string nomep)
	{
		varbase.NomePlayer = nomep;
		varbase.salvainfoplayer();
		UnityEngine.MonoBehaviour.print("NEW NAME   = --------------------------------------- " + nomep);
		string strname = "?name=" + UnityEngine.WWW.EscapeURL(varbase.NomePlayer ?? string.Empty);
		string stridh = "&idh=" + varbase.IdPlayer2;
		string URL = varbase.URLAddScore + strname + stridh;
		UnityEngine.WWW www = new UnityEngine.WWW(URL);
		yield return www;
		if (www.error == null)
		{
			UnityEngine.MonoBehaviour.print("Set my score FATTO");
			varbase.ImpostaMyIndoLeader(www.text);
			varbase.startRecords();
		}
		else
		{
			UnityEngine.MonoBehaviour.print("WWW Error: set my score " + www.error);
		}
	}

	
	/// <summary>
	/// Plays the solve clip when sound is on, replacing any clip in progress.
	/// </summary>
	public virtual void playapplausi()
	{
		if (varbase.myvarbase.sounderon)
		{
			this.audio.clip = this.applausi_sound;
			this.audio.Play();
		}
	}

	
	public virtual void playstartmove()
	{
		if (varbase.myvarbase.sounderon)
		{
			this.audio.clip = this.startmove_sound;
			this.audio.Play();
		}
	}

	
	public virtual void playmoved()
	{
		if (varbase.myvarbase.sounderon)
		{
			this.audio.clip = this.moved_sound;
			this.audio.Play();
		}
	}

	
	/// <summary>
	/// Help moves granted per purchase: the level's GiveMosse value divided by 5, clamped to the
	/// range 5 to 10. Examples: level 3 gives 8 / 5 = 1, raised to 5; level 40 gives 8; level 69
	/// gives 114 / 5 = 22, capped at 10.
	/// </summary>
	public static int numhelpmetogive()
	{
		int numero = varbase.GiveMosse(varbase.livello) / 5;
		if (numero < 5)
		{
			numero = 5;
		}
		if (numero > 10)
		{
			numero = 10;
		}
		return numero;
	}

	
	/// <summary>
	/// Blocking check that opens a stream from a fixed public web address. Any exception means no
	/// connection. The finally block disposes the client and the stream after the return value is
	/// set.
	/// </summary>
	public static bool CheckForInternetConnection()
	{
		System.Net.WebClient webClient = null;
		System.IO.Stream stream = null;
		try
		{
			webClient = new System.Net.WebClient();
			stream = webClient.OpenRead("http://www.google.com");
			return true;
		}
		catch (System.Exception)
		{
			return false;
		}
		finally
		{
			if (webClient != null)
			{
				webClient.Dispose();
			}
			if (stream != null)
			{
				stream.Dispose();
			}
		}
	}

	
	/// <summary>
	/// Sets the sound flag and shows the matching on or off button, without saving. aprisound uses
	/// it while loading.
	/// </summary>
	public static void impostasolosound(int modo)
	{
		if (modo == 1)
		{
			varbase.myvarbase.sounderon = true;
			varbase.myvarbase.botsoundon.SetActive(true);
			varbase.myvarbase.botsoundoff.SetActive(false);
		}
		else
		{
			varbase.myvarbase.sounderon = false;
			varbase.myvarbase.botsoundon.SetActive(false);
			varbase.myvarbase.botsoundoff.SetActive(true);
		}
	}

	
	/// <summary>
	/// Handles a player's sound toggle. It is ignored while the solved bar is active; otherwise it
	/// sets the flag and buttons like impostasolosound and then saves the choice.
	/// </summary>
	public static void impostasound(int modo)
	{
		if (varbase.myvarbase.varobjbarrasolved.activeSelf)
		{
			return;
		}
		if (modo == 1)
		{
			varbase.myvarbase.sounderon = true;
			varbase.myvarbase.botsoundon.SetActive(true);
			varbase.myvarbase.botsoundoff.SetActive(false);
		}
		else
		{
			varbase.myvarbase.sounderon = false;
			varbase.myvarbase.botsoundon.SetActive(false);
			varbase.myvarbase.botsoundoff.SetActive(true);
		}
		varbase.salvasound();
	}

	public virtual void Main()
	{
	}
}

/*
 * Exercises the leaderboard, nickname, help hints and analytics against a local ServerClassifica
 * listening on portaProxy, which also answers the game's own requests. Chiedi calls that server
 * directly to seed scores or to read the stored top list. Tests without a server check the waiting
 * and offline messages. The last test moves a private timer by reflection to check the minutes
 * written to AN.txt.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class ProveOnline : Partita
{
	private const string Classifica = "http://www.leaderboard-host.example/Games/unpuzzle/leaderboard/";

	private static string Chiedi(string pagina)
	{
		WWW www = new WWW(Classifica + pagina);
		// A failure here means the local server did not answer the request.
		Assert.Null(www.error);
		return www.text;
	}

	[Fact]
	public void IRecordMostranoLaClassificaELaPropriaPosizione()
	{
		using ServerClassifica server = new ServerClassifica(portaProxy);
		// The two seeded scores give a fixed order: 900 ranks first and 300 second.
		Chiedi("AddScore.php?name=Ada&score=900&idh=0&quadri=5");
		Chiedi("AddScore.php?name=Bob&score=300&idh=0&quadri=2");
		// infoP holds the nickname and then the player id, and the id matches the second seeded
		// entry, so the player's own row shows rank 2.
		Salva("infoP", "Bob", 2);
		Avvia();
		scena.Tap(240, 224);
		string schermo = Schermo();
		Assert.Contains("text nome0 'Ada'", schermo);
		Assert.Contains("text risolti0 '5'", schermo);
		Assert.Contains("text coppe0 '900'", schermo);
		Assert.Contains("text nome1 'Bob'", schermo);
		// Row 10 is the player's own position, kept apart from the top rows.
		Assert.Contains("text rank10 '2'", schermo);
		Assert.Contains("text nome10 'Bob'", schermo);
		Assert.DoesNotContain("Please wait", schermo);
	}

	[Fact]
	public void SenzaConnessioneIRecordAspettano()
	{
		Avvia();
		scena.Tap(240, 224);
		string schermo = Schermo();
		Assert.Contains("text attesa 'Please wait...'", schermo);
		Assert.DoesNotContain("text rank0", schermo);
		// With no server running, no analytics line is printed.
		Assert.DoesNotContain("analytics:", uscita.ToString());
	}

	[Fact]
	public void IlNicknameVieneSalvatoEInviato()
	{
		using ServerClassifica server = new ServerClassifica(portaProxy);
		Avvia();
		scena.Tap(240, 224);
		scena.Tap(150, 30);
		Assert.Contains("gui window 'Click On Your Nick Name'", Schermo());
		// The typed text must be set before the confirm tap at 240,447 reads it.
		Motore.testoDigitato = "Zoe";
		scena.Tap(240, 447);
		Assert.False(varbase.myvarbase.mynickers.activeSelf);
		// Three frames give the nickname request time to finish and its returned id time to be
		// saved.
		scena.Fotogrammi(3);
		Assert.Equal("Zoe", Riga("infoP", 0));
		Assert.Equal("1", Riga("infoP", 1));
		Assert.Equal("1", varbase.IdPlayer2);
		Assert.Equal(3, varbase.fasegioco);
		Assert.Contains("text nome10 'Zoe'", Schermo());
		// Each TopScore line is tab-separated: name, cups, levels solved.
		Assert.Equal("Zoe\t0\t0\n", Chiedi("TopScore.php"));
	}

	[Fact]
	public void DopoUnaVittoriaIlPunteggioVieneInviatoEIlNuovoIdSalvato()
	{
		using ServerClassifica server = new ServerClassifica(portaProxy);
		AvviaConTutorialFatto();
		scena.Tap(240, 390);
		Risolvi();
		Assert.Equal("1", varbase.IdPlayer2);
		Assert.Equal("1", Riga("infoP", 1));
		// With no nickname set, the score goes under the default name: 440 cups and 1 solved
		// level.
		Assert.Equal("Anonymous\t440\t1\n", Chiedi("TopScore.php"));
	}

	[Fact]
	public void LaPaginaDiAiutoDaSuggerimentiConVideoEShare()
	{
		using ServerClassifica server = new ServerClassifica(portaProxy);
		AvviaConTutorialFatto();
		scena.Tap(240, 390);
		// 240,40 during play opens the help page in phase 6, which offers 5 hints.
		scena.Tap(240, 40);
		Assert.Equal(6, varbase.fasegioco);
		string schermo = Schermo();
		Assert.Contains("text txtnumhelp '+ 5'", schermo);
		Assert.Contains("texture bottone_video", schermo);
		// Closing without choosing an option must not show the hint arrow.
		scena.Tap(430, 30);
		Assert.Equal(1, varbase.fasegioco);
		Assert.DoesNotContain("texture freccia", Schermo());
		scena.Tap(240, 40);
		// Escape on the help page returns to play, not to the menu.
		scena.Escape();
		Assert.Equal(1, varbase.fasegioco);
		scena.Tap(240, 40);
		scena.Tap(240, 205);
		Assert.Equal(5, varbase.QHelpizzati[1]);
		Assert.Equal("5", Riga("H", 2));
		Assert.Equal("1", Riga("AN.txt", 5));
		Assert.Equal(2, varbase.statohelpme);
		Assert.Contains("texture freccia", Schermo());
		scena.Tap(240, 40);
		scena.Tap(240, 105);
		Assert.Equal(10, varbase.QHelpizzati[1]);
		Assert.Equal("1", Riga("AN.txt", 0));
		scena.Escape();
		Assert.Equal(0, varbase.fasegioco);
	}

	[Fact]
	public void OnlineSchermateEdEventiArrivanoAlTracker()
	{
		using ServerClassifica server = new ServerClassifica(portaProxy);
		Avvia();
		scena.Tap(240, 390);
		string detto = uscita.ToString();
		Assert.Contains("analytics: start session", detto);
		Assert.Contains("analytics: screen Start", detto);
		Assert.Contains("analytics: event InPlay / Livello = 1", detto);
		Assert.Contains("analytics: event Helpme / Livello = 0", detto);
		Assert.DoesNotContain("Niente Internet", detto);
	}

	[Theory]
	[InlineData(NetworkReachability.NotReachable, "No Internet Connection")]
	[InlineData(NetworkReachability.ReachableViaCarrierDataNetwork, "Please wait...")]
	public void LAvvisoSenzaReteSoloSeIlDispositivoNonEConnesso(NetworkReachability rete, string atteso)
	{
		// Only NotReachable shows the offline text; carrier data counts as connected and, with no
		// server, shows the wait text.
		Avvia(rete);
		scena.Tap(240, 224);
		Assert.Contains("text attesa '" + atteso + "'", Schermo());
	}

	[Fact]
	public void IMinutiGiocatiContanoTuttoIlTempo()
	{
		Avvia();
		// Moves the private open time 75.5 minutes back; the saved value is 75, so the fraction is
		// truncated.
		typeof(varbase).GetField("timeapertura", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, DateTime.Now.AddMinutes(-75.5));
		varbase.salvainfoanalytics();
		Assert.Equal("75", Riga("AN.txt", 1));
	}
}

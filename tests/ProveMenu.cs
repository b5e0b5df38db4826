/*
 * Drives the level list, the sound toggle, the back key and save reloading through taps, drags and
 * Escape. It then checks varbase fields, the rendered screen text, console output and save-file
 * lines. Most tests start with AvviaConTutorialFatto and tap play to reach level 1, so their
 * expected numbers assume the tutorial is already done.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class ProveMenu : Partita
{
	[Fact]
	public void LaListaDeiLivelliMostraScorreEGiocaUnLivello()
	{
		AvviaConTutorialFatto();
		scena.Tap(240, 390);
		Risolvi();
		scena.Escape();
		scena.Tap(240, 308);
		Assert.Equal(5, varbase.fasegioco);
		string schermo = Schermo();
		Assert.Contains("text txtnumsolved '1'", schermo);
		Assert.Contains("text numero0 '1'", schermo);
		Assert.Contains("text mosse0 '6'", schermo);
		Assert.Contains("texture gioca0 ", schermo);
		Assert.Contains("texture gioca1 ", schermo);
		// After only level 1 is solved, rows 0 and 1 are playable and row 2 is locked, so a solve
		// unlocks just the next level.
		Assert.Contains("texture lucchetto2 ", schermo);
		Assert.DoesNotContain("texture gioca2 ", schermo);
		// An 80-pixel downward drag scrolls one row, so row 0 then shows level 2.
		scena.Drag(450, 300, 450, 380);
		Assert.Contains("text numero0 '2'", Schermo());
		scena.Tap(240, 658);
		Assert.Equal(1, varbase.fasegioco);
		Assert.Equal(2, varbase.livello);
		scena.Tap(240, 140);
		Assert.Equal(5, varbase.fasegioco);
		scena.Drag(450, 380, 450, 300);
		scena.Tap(240, 658);
		Assert.Equal(1, varbase.livello);
		// Replaying the already solved level 1 offers zero potential cups.
		Assert.Contains("text txtpotcoppe '0'", Schermo());
		scena.Tap(240, 140);
		// The 430,30 button returns to wherever the list was opened from: here the game in phase
		// 1, and below the menu in phase 0.
		scena.Tap(430, 30);
		Assert.Equal(1, varbase.fasegioco);
		scena.Escape();
		scena.Tap(240, 308);
		scena.Tap(430, 30);
		Assert.Equal(0, varbase.fasegioco);
	}

	[Fact]
	public void LaListaSiApreSubitoDopoIlTutorial()
	{
		Avvia();
		scena.Tap(240, 390);
		SeguiLaFreccia(soluzioni.nummosse);
		scena.Escape();
		scena.Tap(240, 308);
		Assert.Contains("text numero0 '1'", Schermo());
		// The list opened right after the tutorial, without a restart, must not log an error.
		Assert.DoesNotContain("error in", uscita.ToString());
	}

	[Fact]
	public void IlSuonoSiAccendeESpegneESiSalva()
	{
		AvviaConTutorialFatto();
		scena.Tap(240, 390);
		scena.Tap(36, 30);
		Assert.Contains("texture bottone_soundoff", Schermo());
		Assert.DoesNotContain("texture bottone_soundon", Schermo());
		// Sn holds 2 while sound is off and 1 while it is on.
		Assert.Equal("2", Riga("Sn", 0));
		// Only output written after this length is searched, so earlier play sounds cannot satisfy
		// the check.
		int prima = uscita.ToString().Length;
		Trascina(3, 2);
		Trascina(3, 4);
		Risolvi();
		Assert.DoesNotContain("sound: play", uscita.ToString().Substring(prima));
		scena.Tap(36, 30);
		Assert.Equal(2, varbase.livello);
		Assert.Contains("texture bottone_soundoff", Schermo());
		scena.Tap(36, 30);
		Assert.Contains("texture bottone_soundon", Schermo());
		Assert.Equal("1", Riga("Sn", 0));
		prima = uscita.ToString().Length;
		Risolvi();
		Assert.Contains("sound: play applausi", uscita.ToString().Substring(prima));
	}

	[Fact]
	public void IlTastoIndietroPortaDoveDiceVarbaseELUscitaSalvaEChiude()
	{
		Avvia();
		scena.Tap(240, 390);
		Assert.Equal(2, varbase.fasegioco);
		// Escape goes from the tutorial and from each menu page back to phase 0, and from the menu
		// it opens the exit prompt in phase 10.
		scena.Escape();
		Assert.Equal(0, varbase.fasegioco);
		foreach (int y in new[] { 140, 224, 308 })
		{
			scena.Tap(240, y);
			Assert.NotEqual(0, varbase.fasegioco);
			scena.Escape();
			Assert.Equal(0, varbase.fasegioco);
		}
		scena.Escape();
		Assert.Equal(10, varbase.fasegioco);
		Assert.Contains("texture bottone_esci", Schermo());
		scena.Escape();
		Assert.Equal(0, varbase.fasegioco);
		scena.Escape();
		// 165,380 cancels the exit prompt, and 325,380 below confirms it, which quits and leaves
		// the basic save on disk.
		scena.Tap(165, 380);
		Assert.Equal(0, varbase.fasegioco);
		scena.Escape();
		scena.Tap(325, 380);
		Assert.True(Motore.uscito);
		Assert.True(File.Exists(Path.Combine(salvataggi, "basic")));
	}

	[Fact]
	public void IlSalvataggioVieneRilettoAlProssimoAvvio()
	{
		using ServerClassifica server = new ServerClassifica(portaProxy);
		AvviaConTutorialFatto();
		scena.Tap(240, 390);
		Risolvi();
		// The first 240,40 tap moves past the solved panel to level 2, the second opens its help
		// page, and 240,105 banks 5 hints for level 2 before 36,30 turns sound off.
		scena.Tap(240, 40);
		scena.Tap(240, 40);
		scena.Tap(240, 105);
		scena.Tap(36, 30);
		varbase.NomePlayer = "Eva";
		varbase.salvatutto();
		Avvia();
		// Solving level 1 in six moves gives 440 cups, a minimum of 6 and level 2 as the next one.
		Assert.Equal(440, varbase.coppeplayer);
		Assert.Equal(2, varbase.livello);
		Assert.Equal(1, varbase.Qrisolti2[0]);
		Assert.Equal(6, varbase.Qminimi[0]);
		Assert.Equal(440, varbase.Qptquadri[0]);
		Assert.Equal(1, varbase.QUnLockquadri[1]);
		Assert.Equal(5, varbase.QHelpizzati[2]);
		Assert.Equal(1, varbase.fattoquadro0);
		Assert.Equal("Eva", varbase.NomePlayer);
		Assert.Equal("1", varbase.IdPlayer2);
		// Sound was off when saved, so the sound-on button starts hidden.
		Assert.False(varbase.myvarbase.botsoundon.activeSelf);
		Assert.Equal("1", Riga("AN.txt", 0));
	}

	[Fact]
	public void VotaApreLaPaginaDelloStore()
	{
		Avvia();
		scena.Tap(240, 56);
		Assert.Contains("open url: market://details?id=", uscita.ToString());
	}
}

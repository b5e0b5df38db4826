/*
 * Plays levels by taps and drags, then checks board state, counters and on-screen texts.
 * AvviaAlLivello writes save files so that startup skips the tutorial and the play tap opens a
 * chosen level. Tests move pieces by index and direction, then compare varbase fields, GUIText
 * labels and GUITexture rectangles against traced numbers.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class ProveGioco : Partita
{
	private static string Testo(GameObject o)
	{
		return ((GUIText)o.GetComponent(typeof(GUIText))).text;
	}

	private static string Testo(string nome)
	{
		// First throws when no engine object has that name, so an absent label fails the test
		// instead of reading empty.
		return Testo(Motore.oggetti.First(o => o.name == nome));
	}

	private static Rect Riquadro(GameObject o)
	{
		return ((GUITexture)o.GetComponent(typeof(GUITexture))).pixelInset;
	}

	private void AvviaAlLivello(int livello)
	{
		// S0.txt holding 1 is the state the tutorial leaves once solved, so the play tap opens the
		// saved level in phase 1 instead of level 0 in phase 2.
		Salva("S0.txt", 1);
		Salva("basic", 0, 0, livello);
		Avvia();
		scena.Tap(240, 390);
	}

	[Fact]
	public void IlTutorialGuidaOgniMossaEPoiNonTorna()
	{
		Avvia();
		scena.Tap(240, 390);
		Assert.Equal(2, varbase.fasegioco);
		Assert.Equal(0, varbase.livello);
		Rect freccia = Riquadro(varbase.myvarbase.varobjfreccia1);
		Vector2 cella = Cella(soluzioni.indped[0]);
		Assert.True(freccia.Contains(cella), "the arrow sits on the block to move");
		Assert.Contains("texture freccia [arrow" + soluzioni.dir[0] + "]", Schermo());
		SeguiLaFreccia(soluzioni.nummosse);
		Assert.True(varbase.risolto);
		Assert.Equal("1", Riga("S0.txt", 0));
		Avvia();
		scena.Tap(240, 390);
		Assert.Equal(1, varbase.fasegioco);
		Assert.Equal(1, varbase.livello);
		Assert.DoesNotContain("texture freccia", Schermo());
	}

	[Fact]
	public void RientrareInUnLivelloConAiutiRipartedallInizio()
	{
		Avvia();
		scena.Tap(240, 390);
		// The starting columns of the first four pieces prove that re-entry rebuilds the board
		// instead of resuming it.
		int[] xIniziali = Enumerable.Range(0, 4).Select(i => Pezzo(i).posx).ToArray();
		SeguiLaFreccia(3);
		scena.Escape();
		scena.Tap(240, 390);
		Assert.Equal(xIniziali, Enumerable.Range(0, 4).Select(i => Pezzo(i).posx).ToArray());
		Assert.Equal(0, varbase.contamosse);
		SeguiLaFreccia(soluzioni.nummosse);
		Assert.True(varbase.risolto);
	}

	[Fact]
	public void TrascinareMuoveSoloInCelleLibereEContaLeMosse()
	{
		AvviaAlLivello(1);
		Assert.Equal(1, varbase.fasegioco);
		Trascina(3, 2);
		Assert.Equal(2, Pezzo(3).posy);
		Assert.Equal(1, varbase.contamosse);
		// Trace: piece 3 moved from row 1 to row 2 for one move; piece 1 cannot go in direction 2
		// and stays on row 1, and piece 3 cannot go in direction 3 from column 0, so the blocked
		// drags leave the count at 1.
		Trascina(1, 2);
		Assert.Equal(1, Pezzo(1).posy);
		Trascina(3, 3);
		Assert.Equal(0, Pezzo(3).posx);
		Assert.Equal(1, varbase.contamosse);
		// One frame lets the HUD texts refresh from varbase before they are read.
		scena.Fotogrammi(1);
		Assert.Equal("1", Testo("txtnumpuz"));
		Assert.Equal("1", Testo("txtmosse"));
		Assert.Equal("0", Testo("txtcoppe"));
		Assert.Equal("" + varbase.potenzialicoppe(), Testo("txtpotcoppe"));
		Assert.Equal("6", Testo("txttop"));
		Assert.Equal("0", Testo("txtrecord"));
		// Both widths are truncated to int, so a fractional pixel does not fail the comparison.
		Assert.Equal((int)(varbase.parambarramosse() * 158), (int)Riquadro(Motore.oggetti.First(o => o.name == "barramosse")).width);
	}

	[Fact]
	public void RisolvereDaLeCoppeSbloccaESalvaEPassaAlSeguente()
	{
		AvviaAlLivello(1);
		// These two drags cancel each other but count as moves, so the six-move solution is
		// recorded as 8, and the reward is 424 cups against 440 for a clean solve.
		Trascina(2, 3);
		Trascina(2, 1);
		soluzioni.impostasoluzione(1);
		for (int k = 0; k < soluzioni.nummosse; k++) Trascina(soluzioni.indped[k], soluzioni.dir[k]);
		Assert.True(varbase.risolto);
		Assert.Equal(8, varbase.Qminimi[0]);
		Assert.Equal(424, varbase.coppeplayer);
		Assert.Equal(1, varbase.QUnLockquadri[1]);
		Assert.Equal("424", Testo(varbase.myvarbase.varobjtxtpuntivinti));
		Assert.Equal("424", Testo("txtpotcoppe"));
		Assert.Equal(new[] { "424", "0", "2" }, File.ReadAllLines(Path.Combine(salvataggi, "basic")));
		Assert.Equal("1", Riga("A", 0));
		string schermo = Schermo();
		Assert.Contains("texture bravo_panel", schermo);
		Assert.Contains("texture barra_solved", schermo);
		scena.Tap(240, 40);
		Assert.Equal(2, varbase.livello);
		Assert.False(varbase.risolto);
		Assert.DoesNotContain("texture barra_solved", Schermo());
	}

	[Fact]
	public void LUltimoLivelloMostraIlPannelloFinale()
	{
		AvviaAlLivello(70);
		Risolvi();
		string schermo = Schermo();
		Assert.Contains("texture great_panel", schermo);
		Assert.DoesNotContain("texture barra_solved", schermo);
	}

	[Fact]
	public void RipartireChiedeConfermaERimetteIlLivelloAllInizio()
	{
		AvviaAlLivello(1);
		Trascina(3, 2);
		// 165,380 dismisses the confirmation and keeps the move, while 325,380 accepts it and
		// rebuilds the level.
		scena.Tap(400, 140);
		Assert.Contains("texture conferma", Schermo());
		scena.Tap(165, 380);
		Assert.DoesNotContain("texture conferma", Schermo());
		Assert.Equal(1, varbase.contamosse);
		scena.Tap(400, 140);
		scena.Tap(325, 380);
		Assert.Equal(0, varbase.contamosse);
		Assert.Equal(1, Pezzo(3).posy);
		Assert.DoesNotContain("texture conferma", Schermo());
	}
}

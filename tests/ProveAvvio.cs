/*
 * Starts the game from a written basic save and checks the main menu: menu textures appear in the
 * rendered screen text, board pieces and other pages do not, and varbase holds phase 0 and the
 * saved values.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ProveAvvio : Partita
{
	[Fact]
	public void LAvvioMostraIlMenuELeggeISalvataggi()
	{
		Salva("basic", 1234, 0, 7);
		Avvia();
		string schermo = Schermo();
		foreach (string bottone in new[] { "bottone_rate", "bottone_help", "bottone_records", "bottone_livelli", "bottone_play", "titolo" })
		{
			// The trailing space stops a name from matching a longer texture name that begins the
			// same way.
			Assert.Contains("texture " + bottone + " ", schermo);
		}
		foreach (string nascosto in new[] { "basequadro", "pedina0", "barra_records", "barra_puzzle", "texture help ", "Helpmepage", "bottone_esci" })
		{
			Assert.DoesNotContain(nascosto, schermo);
		}
		Assert.Equal(0, varbase.fasegioco);
		Assert.Equal(1234, varbase.coppeplayer);
		Assert.Equal(7, varbase.livello);
	}

	[Fact]
	public void HelpEIlSuoIndietroTornanoAlMenu()
	{
		Avvia();
		scena.Tap(240, 140);
		Assert.Equal(4, varbase.fasegioco);
		Assert.StartsWith("texture help ", Schermo());
		scena.Tap(430, 30);
		Assert.Equal(0, varbase.fasegioco);
		Assert.Contains("texture bottone_play ", Schermo());
		Assert.DoesNotContain("texture help ", Schermo());
	}
}

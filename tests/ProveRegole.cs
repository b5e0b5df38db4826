/*
 * Replays every stored solution on its own level without touch input. Each move must pass the
 * matching Libera check before Sposta applies it, and the level must end solved after exactly the
 * listed number of moves.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ProveRegole : Partita
{
	private static bool Libera(int indice, int direzione)
	{
		// Direction 1 uses LiberaDx, 2 LiberaUp, 3 LiberaSx and any other value LiberaDown.
		return direzione == 1 ? varbase.LiberaDx(indice) : direzione == 2 ? varbase.LiberaUp(indice) : direzione == 3 ? varbase.LiberaSx(indice) : varbase.LiberaDown(indice);
	}

	[Fact]
	public void OgniSoluzioneERispettaLeRegoleERisolveIlLivello()
	{
		AvviaConTutorialFatto();
		List<string> errori = new List<string>();
		for (int livello = 0; livello < varbase.totaleLivelli; livello++)
		{
			varbase.livello = livello;
			varbase.startPlay();
			soluzioni.impostasoluzione(livello);
			int k = 0;
			// The loop stops on a blocked move or an early solve, so k records where replay
			// stopped.
			for (; k < soluzioni.nummosse && !varbase.risolto && Libera(soluzioni.indped[k], soluzioni.dir[k]); k++)
			{
				Sposta(soluzioni.indped[k], soluzioni.dir[k]);
			}
			if (k != soluzioni.nummosse || !varbase.risolto) errori.Add("level " + livello + " stops at move " + k);
		}
		Assert.Empty(errori);
	}
}

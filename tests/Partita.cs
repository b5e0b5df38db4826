using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One game per test, built by the start's own scene set-up, on a save folder of its own.
/// </summary>
public abstract class Partita : IDisposable
{
	protected string salvataggi = Path.Combine(Path.GetTempPath(), "unpuzzle-" + Guid.NewGuid().ToString("N"));
	protected StringWriter uscita = new StringWriter();
	protected Scena scena;

	/// <summary>
	/// The game's proxy, where an online test starts the leaderboard stand-in; with nothing there,
	/// every request fails and the game is offline.
	/// </summary>
	protected static int portaProxy;

	static Partita()
	{
		TcpListener libera = new TcpListener(IPAddress.Loopback, 0);
		libera.Start();
		portaProxy = ((IPEndPoint)libera.LocalEndpoint).Port;
		libera.Stop();
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + portaProxy);
	}

	protected void Avvia(NetworkReachability rete = NetworkReachability.ReachableViaLocalAreaNetwork)
	{
		Motore.uscita = uscita;
		scena = new Scena(salvataggi, 480, 800, rete);
		scena.Fotogrammi(1);
	}

	protected void AvviaConTutorialFatto()
	{
		Salva("S0.txt", 1);
		Avvia();
	}

	protected void Salva(string file, params object[] righe)
	{
		Directory.CreateDirectory(salvataggi);
		File.WriteAllLines(Path.Combine(salvataggi, file), righe.Select(r => r.ToString()));
	}

	protected string Schermo()
	{
		return string.Join("\n", scena.Mostra());
	}

	protected static pedina Pezzo(int indice)
	{
		return (pedina)varbase.myvarbase.pedine[indice].GetComponent(typeof(pedina));
	}

	/// <summary>The middle of the block's own anchor cell, in screen pixels.</summary>
	protected static Vector2 Cella(int indice)
	{
		pedina p = Pezzo(indice);
		int dx = varbase.myquadro.dimerpedx, dy = varbase.myquadro.dimerpedy;
		int alto = new[] { 3, 4, 7, 8, 9 }.Contains(p.tipo) ? dy : 0;
		return new Vector2(p.x1 + dx / 2, p.y1 + alto + dy / 2);
	}

	/// <summary>Drags a block by one cell: 1 right, 2 up the grid (down the screen), 3 left, 4 down the grid.</summary>
	protected void Trascina(int indice, int direzione)
	{
		Vector2 da = Cella(indice);
		float passo = (direzione == 1 || direzione == 3 ? varbase.myquadro.dimerpedx : varbase.myquadro.dimerpedy);
		float x = direzione == 1 ? passo : direzione == 3 ? -passo : 0;
		float y = direzione == 4 ? passo : direzione == 2 ? -passo : 0;
		scena.Drag(da.x, da.y, da.x + x, da.y + y);
	}

	protected static void Sposta(int indice, int direzione)
	{
		if (direzione == 1) varbase.SpostaPedDx(indice);
		else if (direzione == 2) varbase.SpostaPedUp(indice);
		else if (direzione == 3) varbase.SpostaPedSx(indice);
		else varbase.SpostaPedDown(indice);
	}

	/// <summary>Replays the level's stored solution through the game's move code, then one frame.</summary>
	protected void Risolvi()
	{
		soluzioni.impostasoluzione(varbase.livello);
		for (int k = 0; k < soluzioni.nummosse; k++) Sposta(soluzioni.indped[k], soluzioni.dir[k]);
		scena.Fotogrammi(1);
	}

	protected void Tocca(int indice)
	{
		Vector2 c = Cella(indice);
		scena.Tap(c.x, c.y);
	}

	/// <summary>Releases the block that the guided mode expects, move after move.</summary>
	protected void SeguiLaFreccia(int mosse)
	{
		for (int k = 0; k < mosse; k++) Tocca(soluzioni.indped[varbase.mossahelp]);
	}

	protected string Riga(string file, int riga)
	{
		return File.ReadAllLines(Path.Combine(salvataggi, file))[riga];
	}

	public void Dispose()
	{
		Motore.uscita = Console.Out;
		if (Directory.Exists(salvataggi)) Directory.Delete(salvataggi, true);
	}
}

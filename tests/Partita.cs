using System;
using System.IO;
using System.Linq;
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

	protected void Avvia(NetworkReachability rete = NetworkReachability.ReachableViaLocalAreaNetwork)
	{
		Motore.uscita = uscita;
		scena = new Scena(salvataggi, 480, 800, rete);
		scena.Fotogrammi(1);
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

	public void Dispose()
	{
		Motore.uscita = Console.Out;
		if (Directory.Exists(salvataggi)) Directory.Delete(salvataggi, true);
	}
}

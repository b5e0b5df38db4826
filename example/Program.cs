using System;
using System.IO;
using UnityEngine;

/// <summary>
/// The start: builds the scene, runs its first frame and then one command a line from standard
/// input (tap X Y, drag X1 Y1 X2 Y2, key escape, type TEXT, frames N, show) until the input ends
/// or the game quits. Settings: --screen WxH, --save DIR, --reachability none|carrier|lan, and
/// --leaderboard PORT, which starts the leaderboard stand-in on 127.0.0.1:PORT and points the
/// game's http_proxy at it.
/// </summary>
public static class Program
{
	public static void Main(string[] argomenti)
	{
		string salvataggi = "save";
		int larghezza = 480, altezza = 800;
		NetworkReachability rete = NetworkReachability.ReachableViaLocalAreaNetwork;
		for (int i = 0; i + 1 < argomenti.Length; i += 2)
		{
			string valore = argomenti[i + 1];
			if (argomenti[i] == "--save") salvataggi = valore;
			else if (argomenti[i] == "--screen")
			{
				larghezza = int.Parse(valore.Split('x')[0]);
				altezza = int.Parse(valore.Split('x')[1]);
			}
			else if (argomenti[i] == "--leaderboard")
			{
				new ServerClassifica(int.Parse(valore));
				Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + valore);
			}
			else if (argomenti[i] == "--reachability")
			{
				rete = valore == "none" ? NetworkReachability.NotReachable : valore == "carrier" ? NetworkReachability.ReachableViaCarrierDataNetwork : NetworkReachability.ReachableViaLocalAreaNetwork;
			}
		}
		Scena scena = new Scena(Path.GetFullPath(salvataggi), larghezza, altezza, rete);
		scena.Fotogrammi(1);
		string riga;
		while (!Motore.uscito && (riga = Console.ReadLine()) != null)
		{
			string[] p = riga.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (p.Length == 0) continue;
			Console.WriteLine("> " + riga.Trim());
			try
			{
				if (p[0] == "tap") scena.Tap(float.Parse(p[1]), float.Parse(p[2]));
				else if (p[0] == "drag") scena.Drag(float.Parse(p[1]), float.Parse(p[2]), float.Parse(p[3]), float.Parse(p[4]));
				else if (p[0] == "key" && p[1] == "escape") scena.Escape();
				else if (p[0] == "type") Motore.testoDigitato = riga.Trim().Substring(4).Trim();
				else if (p[0] == "frames") scena.Fotogrammi(int.Parse(p[1]));
				else if (p[0] == "show") scena.Mostra().ForEach(Console.WriteLine);
				else Console.WriteLine("unknown command: " + riga.Trim());
			}
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
			{
				Console.WriteLine("bad command: " + riga.Trim());
			}
		}
	}
}
